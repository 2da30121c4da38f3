/*
 * Device type 0 (ComponentForm): the model's values at the addresses of ComponentForm.Parts.cs.
 * Settings-like words (device information, clock, storage, flags, alarms, relays) are set once and
 * then keep what the program writes.
 */
using System;

namespace DeviceSimulator
{
    public partial class Device
    {
        public const int T0Measurements = 0, T0Waveform = 1000, T0Harmonics = 2000, T0Energy = 3000, T0Flags = 3181,
            T0DeviceInfo = 4000, T0Clock = 4010, T0Storage = 4016, T0Statistics = 5000, T0Alarms = 6000, T0Relays = 6008, T0Samples = 64;
        private bool type0Set;

        partial void FillType0()
        {
            Model m = Model;
            if (!type0Set)
            {
                type0Set = true;
                ushort[] info = { 12, 20, 3, 3, 1, DeviceId, 0, 7 };
                info.CopyTo(Registers, T0DeviceInfo);
                DateTime now = DateTime.Now;
                new ushort[] { (ushort)(now.Year - 2000), (ushort)now.Month, (ushort)now.Day, (ushort)now.Hour, (ushort)now.Minute, (ushort)now.Second }.CopyTo(Registers, T0Clock);
                new ushort[] { 0, 3, 128, 0, 96, 0 }.CopyTo(Registers, T0Storage);
                new ushort[] { 1, 0 }.CopyTo(Registers, T0Flags);
                new ushort[] { 0x7, 0x1FF, 0x1, 0x5, 0x3, 0x0F0, 0x0, 0x30 }.CopyTo(Registers, T0Alarms);
                new ushort[] { 1, 0, 0, 2, 1, 0 }.CopyTo(Registers, T0Relays);
            }
            Registers[1] = 1;
            PutMeasurements();
            for (int p = 0; p < 3; p++)
                Registers[45 + p] = Word(m.LineVoltage(p) * 10);
            Registers[26] = Word(m.TotalActivePower);
            Registers[27] = Word(m.TotalReactivePower);
            Registers[30] = Word(m.TotalApparentPower);
            Registers[52] = 3;
            Registers[53] = 4;
            Put32(54, (long)m.Hours);
            Put32(56, (long)((m.Hours - 1000) * 3600));
            // waveforms: one period of each phase
            for (int p = 0; p < 3; p++)
                for (int k = 0; k < T0Samples; k++)
                {
                    Registers[T0Waveform + p * T0Samples + k] = Word(m.Sample(true, p, k, T0Samples) * 10);
                    Registers[T0Waveform + (3 + p) * T0Samples + k] = Word(m.Sample(false, p, k, T0Samples) * 1000);
                }
            // harmonics: row 0 the distortion (value and THD %), rows 1..15 the orders 1..15
            for (int p = 0; p < 3; p++)
            {
                for (int h = 0; h < 16; h++)
                {
                    Registers[T0Harmonics + p * 16 + h] = Word((h == 0 ? m.Voltage[p] * m.TotalDistortion(true) / 100 : m.Harmonic(true, p, h)) * 10);
                    Registers[T0Harmonics + 48 + p * 16 + h] = Word((h == 0 ? m.Current[p] * m.TotalDistortion(false) / 100 : m.Harmonic(false, p, h)) * 1000);
                    Registers[T0Harmonics + 96 + p * 16 + h] = Word((h == 0 ? m.TotalDistortion(true) : m.HarmonicPercent(true, h)) * 10);
                    Registers[T0Harmonics + 144 + p * 16 + h] = Word((h == 0 ? m.TotalDistortion(false) : m.HarmonicPercent(false, h)) * 10);
                }
                Registers[T0Harmonics + 192 + p] = Word(m.Voltage[p] * Math.Sqrt(1 + Math.Pow(m.TotalDistortion(true) / 100, 2)) * 10);
                Registers[T0Harmonics + 195 + p] = Word(m.Current[p] * Math.Sqrt(1 + Math.Pow(m.TotalDistortion(false) / 100, 2)) * 1000);
            }
            // energy in W s, 48-bit triples: hus (import at 2.., export at 61.. = 0), hut (since the stub started), huu, huv, huw
            double sinceStart = (m.Hours - 1000) / m.Hours;
            for (int kind = 0; kind < 3; kind++)
            {
                int total = kind == 0 ? 5 : kind == 1 ? 8 : 2, phases = kind == 0 ? 23 : kind == 1 ? 32 : 14;
                PutEnergy(T0Energy + total, m.Energy(kind, -1));
                PutEnergy(T0Energy + 100 + total, m.Energy(kind, -1) * sinceStart);
                for (int p = 0; p < 3; p++)
                {
                    PutEnergy(T0Energy + phases + 3 * p, m.Energy(kind, p));
                    PutEnergy(T0Energy + 100 + phases + 3 * p, m.Energy(kind, p) * sinceStart);
                    if (kind < 2) PutEnergy(T0Energy + 141 + 9 * kind + 3 * p, m.Energy(kind, p));
                    PutEnergy(T0Energy + 159 + 3 * p, m.Energy(2, p));
                }
                PutEnergy(T0Energy + 168 + 3 * kind, m.Energy(kind, -1));
            }
            Put32(T0Energy + 177, (long)m.Hours);
            Put32(T0Energy + 179, (long)((m.Hours - 1000) * 3600));
            // statistics: 4 sets x (phases L1..L3, single items) x 4 channels: flag, seconds since 2000, float
            for (int s = 0; s < 4; s++)
                for (int r = 0; r < 4; r++)
                    for (int c = 0; c < 4; c++)
                    {
                        int a = T0Statistics + ((s * 4 + r) * 4 + c) * 5;
                        double value = r < 3 ? (c == 0 ? m.Voltage[r] : c == 1 ? m.Current[r] : 0)
                            : c == 0 ? m.Frequency : c == 1 ? m.TotalActivePower : c == 2 ? m.TotalReactivePower : m.TotalApparentPower;
                        Registers[a] = 1;
                        Put32(a + 1, (long)(DateTime.Now.AddMinutes(-s) - new DateTime(2000, 1, 1)).TotalSeconds);
                        PutFloat(a + 3, (float)(value * (0.97 + 0.02 * s)));
                    }
        }
    }
}
