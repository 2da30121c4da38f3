/*
 * Device type 3 (Dashboard3.MainForm): the model at the addresses its ReadDeviceData() reads. Measurements
 * are rewritten before each read; settings, stage tables and alarm words are set once, so that
 * writes from the program are kept.
 */
using System;

namespace DeviceSimulator
{
    public partial class Device
    {
        public const int Type3Measurements = 0, Type3Settings = 100, Type3Energy = 140, Type3Counters = 190, Type3StageCountWord = 194,
            Type3FirstStages = 200, Type3SecondStages = 280, Type3Harmonics = 400, Type3Rms = 600, Type3Waveforms = 1000,
            Type3Samples = 128, Type3CtRatio = 5, Type3StageCount = 12;
        private bool type3Set;

        partial void FillType3()
        {
            Model m = Model;
            if (!type3Set)
            {
                type3Set = true;
                Registers[Type3Measurements] = Type3CtRatio;
                Registers[Type3Measurements + 1] = 0xE001;
                Registers[Type3Measurements + 31] = 35;
                for (int p = 0; p < 3; p++)
                {
                    // Limits of the load in % of a 5 A rating.
                    Registers[Type3Measurements + 70 + 2 * p] = 80;
                    Registers[Type3Measurements + 71 + 2 * p] = 20;
                }
                // Settings: thresholds, flag, inductive and capacitive limits (%), settings, table choice,
                // flags and the two alarm masks (10 and 11 alarms).
                ushort[] settings = { 95, 98, 1, 35, 15, 10, 20, 30, 40, 50, 0, 1, 0x3FF, 0x7FF, 14, 15, 16, 17, 18, 19, 20, 21, 22, 0, 0, 1, 26 };
                Array.Copy(settings, 0, Registers, Type3Settings, settings.Length);
                Registers[Type3Settings + 34] = 1;
                Registers[Type3StageCountWord] = Type3StageCount;
                for (int s = 0; s < 18; s++)
                {
                    // Stage s: word 0 present (stage 5 failed), words 1..3 per-phase kvar x10 / CT ratio; every
                    // fourth stage single-phase.
                    Registers[Type3FirstStages + 4 * s] = (ushort)(s == 4 ? 0 : 1);
                    for (int p = 0; p < 3; p++)
                    {
                        Registers[Type3FirstStages + 4 * s + 1 + p] = (ushort)(s % 4 == 3 && p > 0 ? 0 : 500 * (s % 3 + 1) * 10 / Type3CtRatio);
                        Registers[Type3SecondStages + 4 * s + 1 + p] = (ushort)(Registers[Type3FirstStages + 4 * s + 1 + p] * 9 / 10);
                    }
                    Registers[Type3SecondStages + 4 * s] = 1;
                }
                Registers[Type3Measurements + 32] = 0x0004;
                Registers[Type3Measurements + 35] = 0x0002;
                for (int i = 82; i <= 87; i++) Registers[Type3Measurements + i] = (ushort)(50 + i - 82);
                Registers[Type3Counters + 1] = 1234;
                Registers[Type3Counters + 3] = 56;
            }
            int ct = Registers[Type3Measurements];
            for (int p = 0; p < 3; p++)
            {
                Registers[Type3Measurements + 2 + p] = (ushort)Math.Round(m.Voltage[p] * 10);
                Registers[Type3Measurements + 5 + p] = (ushort)Math.Round(m.Current[p] * 1000 / ct);
                Registers[Type3Measurements + 8 + p] = Word(m.ActivePower(p) / ct);
                Registers[Type3Measurements + 11 + p] = Word(m.ReactivePower(p) / ct);
                Registers[Type3Measurements + 14 + p] = (ushort)Math.Round(m.ApparentPower(p) / ct);
                Registers[Type3Measurements + 17 + p] = (ushort)Math.Round(m.PowerFactor(p) * 1000);
                Registers[Type3Measurements + 21 + p] = Word(m.Current[p] * 20);
                Registers[Type3Measurements + 90 + p] = (ushort)Math.Round(m.LineVoltage(p) * 10);
                // Energy counters in W·s on the secondary side: active, inductive (reactive); no capacitive.
                PutEnergy(Type3Energy + 14 + 3 * p, m.Energy(0, p) / ct);
                PutEnergy(Type3Energy + 23 + 3 * p, m.Energy(1, p) / ct);
                for (int h = 0; h < 16; h++)
                {
                    // Index 0: fundamental (absolute tables) or total distortion (percent tables); h: order h + 1.
                    Registers[Type3Harmonics + 16 * p + h] = (ushort)Math.Round(m.Harmonic(true, p, h + 1) * 10);
                    Registers[Type3Harmonics + 48 + 16 * p + h] = (ushort)Math.Round(m.Harmonic(false, p, h + 1) * 1000 / ct);
                    Registers[Type3Harmonics + 96 + 16 * p + h] = (ushort)Math.Round((h == 0 ? m.TotalDistortion(true) : m.HarmonicPercent(true, h + 1)) * 10);
                    Registers[Type3Harmonics + 144 + 16 * p + h] = (ushort)Math.Round((h == 0 ? m.TotalDistortion(false) : m.HarmonicPercent(false, h + 1)) * 10);
                }
                Registers[Type3Rms + p] = (ushort)Math.Round(m.Voltage[p] * Math.Sqrt(1 + Math.Pow(m.TotalDistortion(true) / 100, 2)) * 10);
                Registers[Type3Rms + 3 + p] = (ushort)Math.Round(m.Current[p] * Math.Sqrt(1 + Math.Pow(m.TotalDistortion(false) / 100, 2)) * 1000 / ct);
                for (int k = 0; k < Type3Samples; k++)
                {
                    Registers[Type3Waveforms + Type3Samples * p + k] = Word(m.Sample(true, p, k, Type3Samples / 2) * 10);
                    Registers[Type3Waveforms + Type3Samples * (3 + p) + k] = Word(m.Sample(false, p, k, Type3Samples / 2) * 1000 / ct);
                }
            }
            PutEnergy(Type3Energy + 2, m.Energy(0, -1) / ct);
            PutEnergy(Type3Energy + 5, m.Energy(1, -1) / ct);
            Registers[Type3Measurements + 30] = (ushort)Math.Round(m.Frequency * 10);
            Put32(Type3Measurements + 44, (long)m.Hours);
            Put32(Type3Measurements + 60, (long)(m.Hours * 60));
        }
    }
}
