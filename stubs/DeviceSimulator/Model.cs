/*
 * The three-phase model behind the simulated measurements: phase voltages, currents and angles at
 * one frequency, with the powers, power factors, harmonics, waveforms and energy derived from
 * them. Only the energy changes with time.
 */
using System;

namespace DeviceSimulator
{
    public class Model
    {
        public double Frequency = 50.0;
        public double[] Voltage = { 230.0, 231.0, 229.0 };
        public double[] Current = { 4.0, 4.2, 3.8 };
        public double[] AngleDegrees = { 18.0, 20.0, 22.0 };
        public DateTime Started = DateTime.Now;

        /// <summary>Hours of operation behind the energy counters.</summary>
        public double Hours
        {
            get { return 1000.0 + (DateTime.Now - Started).TotalHours; }
        }

        private double Angle(int p) { return AngleDegrees[p] * Math.PI / 180.0; }

        public double ActivePower(int p) { return Voltage[p] * Current[p] * Math.Cos(Angle(p)); }
        public double ReactivePower(int p) { return Voltage[p] * Current[p] * Math.Sin(Angle(p)); }
        public double ApparentPower(int p) { return Voltage[p] * Current[p]; }
        public double CosPhi(int p) { return Math.Cos(Angle(p)); }

        /// <summary>True power factor: cos phi lowered by the current's distortion.</summary>
        public double PowerFactor(int p) { return CosPhi(p) / Math.Sqrt(1 + Math.Pow(TotalDistortion(false) / 100.0, 2)); }

        public double TotalActivePower { get { return ActivePower(0) + ActivePower(1) + ActivePower(2); } }
        public double TotalReactivePower { get { return ReactivePower(0) + ReactivePower(1) + ReactivePower(2); } }
        public double TotalApparentPower { get { return ApparentPower(0) + ApparentPower(1) + ApparentPower(2); } }
        public double TotalCosPhi { get { return TotalActivePower / Math.Sqrt(Math.Pow(TotalActivePower, 2) + Math.Pow(TotalReactivePower, 2)); } }
        public double TotalPowerFactor { get { return TotalActivePower / TotalApparentPower; } }

        /// <summary>Line voltage p to p+1 from the phasors, 120 degrees apart.</summary>
        public double LineVoltage(int p)
        {
            int q = (p + 1) % 3;
            double re = Voltage[p] - Voltage[q] * Math.Cos(2 * Math.PI / 3);
            double im = Voltage[q] * Math.Sin(2 * Math.PI / 3);
            return Math.Sqrt(re * re + im * im);
        }

        /// <summary>Harmonic h (1 = fundamental) of the voltage or current, in percent of the fundamental.</summary>
        public double HarmonicPercent(bool voltage, int h)
        {
            if (h == 1) return 100.0;
            return (h % 2 == 1 ? (voltage ? 6.0 : 30.0) : (voltage ? 0.2 : 1.0)) / h;
        }

        /// <summary>Total harmonic distortion up to the 31st, in percent.</summary>
        public double TotalDistortion(bool voltage)
        {
            double sum = 0;
            for (int h = 2; h <= 31; h++) sum += Math.Pow(HarmonicPercent(voltage, h), 2);
            return Math.Sqrt(sum);
        }

        /// <summary>Harmonic h of phase p in volts or amperes.</summary>
        public double Harmonic(bool voltage, int p, int h)
        {
            return (voltage ? Voltage[p] : Current[p]) * HarmonicPercent(voltage, h) / 100.0;
        }

        /// <summary>Instant value of phase p at sample k of n over one period, in volts or amperes.</summary>
        public double Sample(bool voltage, int p, int k, int n)
        {
            double shift = -2 * Math.PI * p / 3 - (voltage ? 0 : Angle(p));
            double value = 0;
            for (int h = 1; h <= 15; h += 2)
                value += Harmonic(voltage, p, h) * Math.Sqrt(2) * Math.Sin(h * (2 * Math.PI * k / n + shift));
            return value;
        }

        /// <summary>Energy of the active, reactive or apparent power of phase p (or -1: all) in kWh.</summary>
        public double Energy(int kind, int p)
        {
            double power = 0;
            for (int q = 0; q < 3; q++)
                if (p < 0 || p == q)
                    power += kind == 0 ? ActivePower(q) : kind == 1 ? ReactivePower(q) : ApparentPower(q);
            return power * Hours / 1000.0;
        }
    }
}
