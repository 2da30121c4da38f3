/*
 * Device type 1 (Dashboard2.MainForm): the model at the addresses of MainForm.ReadDeviceData
 * (src/Dashboard2/MainForm.Parts.cs keeps the same numbers).
 */
using System;

namespace DeviceSimulator
{
    public partial class Device
    {
        private const int Type1Energy = 100, Type1Counters = 200, Type1Harmonics = 300, Type1Waveforms = 600, Type1Samples = 128;
        private bool type1Constants;

        partial void FillType1()
        {
            if (!type1Constants)
            {
                // Not from the model, so set once and kept when written: the value shown x0.1 on the
                // settings tab, the status word (bit 0 set) and two 32-bit counters.
                type1Constants = true;
                Registers[0] = 12;
                Registers[1] = 1;
                Put32(Type1Counters, 1);
                Put32(Type1Counters + 2, 2);
            }
            PutMeasurements();
            for (int p = 0; p < 3; p++)
            {
                // Energy triples of L1..L3: active at word 14, inductive (the model's reactive) at 23;
                // capacitive (32) and the block at +59 stay 0.
                PutEnergy(Type1Energy + 14 + 3 * p, Model.Energy(0, p));
                PutEnergy(Type1Energy + 23 + 3 * p, Model.Energy(1, p));
                for (int h = 0; h < 16; h++)
                {
                    Registers[Type1Harmonics + p * 16 + h] = Word(Model.Harmonic(true, p, h + 1) * 10);
                    Registers[Type1Harmonics + 48 + p * 16 + h] = Word(Model.Harmonic(false, p, h + 1) * 1000);
                    Registers[Type1Harmonics + 96 + p * 16 + h] = Word(Model.HarmonicPercent(true, h + 1) * 100);
                    Registers[Type1Harmonics + 144 + p * 16 + h] = Word(Model.HarmonicPercent(false, h + 1) * 100);
                }
                Registers[Type1Harmonics + 192 + p] = Word(Model.Voltage[p] * Math.Sqrt(1 + Math.Pow(Model.TotalDistortion(true) / 100, 2)) * 10);
                Registers[Type1Harmonics + 195 + p] = Word(Model.Current[p] * Math.Sqrt(1 + Math.Pow(Model.TotalDistortion(false) / 100, 2)) * 1000);
                for (int k = 0; k < Type1Samples; k++)
                {
                    Registers[Type1Waveforms + p * Type1Samples + k] = Word(Model.Sample(true, p, k, Type1Samples) * 10);
                    Registers[Type1Waveforms + (3 + p) * Type1Samples + k] = Word(Model.Sample(false, p, k, Type1Samples) * 1000);
                }
            }
            PutEnergy(Type1Energy + 2, Model.Energy(0, -1));
            PutEnergy(Type1Energy + 5, Model.Energy(1, -1));
        }
    }
}
