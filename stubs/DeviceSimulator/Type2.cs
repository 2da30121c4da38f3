/*
 * Device type 2 (DashboardForm): the block of 169 registers that the window reads into fuw from
 * DashboardForm.DeviceBlockAddress. The measurements are the model's, on the secondary side of a
 * current transformer (the window multiplies by the ratio in register 0); energies are counted in
 * watt-seconds as 48-bit numbers (three registers, high first). The ratio, status words, limits,
 * stage table and settings are set on the first read and then keep whatever is written.
 */
using System;

namespace DeviceSimulator
{
    public partial class Device
    {
        /// <summary>DashboardForm.DeviceBlockAddress.</summary>
        public const int Type2Block = 2000;
        private bool type2Set;

        partial void FillType2()
        {
            int b = Type2Block;
            if (!type2Set)
            {
                type2Set = true;
                // Ratio 40 (200/5 A), status nibble 1 (bits 4..7), band values and bands, status words.
                ushort[] words = { 40, 0x0010 };
                Array.Copy(words, 0, Registers, b, words.Length);
                Registers[b + 21] = 3;
                Registers[b + 22] = unchecked((ushort)-4);
                Registers[b + 23] = 6;
                for (int i = 38; i <= 43; i++) Registers[b + i] = 10;
                Registers[b + 46] = 0x0004;
                Registers[b + 48] = 32;
                Registers[b + 49] = 0x0038;
                Registers[b + 50] = 0x0007;
                Registers[b + 51] = 0x8FDF;
                ushort[] counters = { 12, 3, 0, 1, 250, 7 };
                Array.Copy(counters, 0, Registers, b + 52, counters.Length);
                // Ten of twelve stages: every fourth one on phase L1 only, values 25, 50, 75 var a phase.
                Registers[b + 104] = 10;
                for (int i = 0; i < 12; i++)
                {
                    int mask = i % 4 == 3 ? 1 : 7;
                    Registers[b + 105 + 4 * i] = (ushort)mask;
                    for (int p = 0; p < 3; p++)
                        Registers[b + 106 + 4 * i + p] = (ushort)((mask & 1 << p) != 0 ? 25 * (1 + i / 4) : 0);
                }
                // Settings 153..168: band offset (75: centre 0), inductive and capacitive limits in %,
                // the rest plain values; 161 enables protections 1..7 of 8.
                ushort[] settings = { 75, 35, 15, 5, 10, 30, 1, 0, 0x007F, 0, 50, 100, 3, 120, 1, 1 };
                Array.Copy(settings, 0, Registers, b + 153, settings.Length);
            }
            double[] inductive = new double[3], capacitive = new double[3];
            for (int p = 0; p < 3; p++)
            {
                Registers[b + 2 + p] = (ushort)Math.Round(Model.Voltage[p] * 10);
                Registers[b + 5 + p] = (ushort)Math.Round(Model.Current[p] * 1000);
                Registers[b + 8 + p] = Word(Model.ActivePower(p));
                Registers[b + 11 + p] = Word(Model.ReactivePower(p));
                Registers[b + 14 + p] = (ushort)Math.Round(Model.ApparentPower(p));
                Registers[b + 17 + p] = (ushort)Math.Round(Model.PowerFactor(p) * 100);
                inductive[p] = Math.Max(0, Model.Energy(1, p));
                capacitive[p] = Math.Max(0, -Model.Energy(1, p));
                PutEnergy(b + 71 + 3 * p, Model.Energy(0, p));
                PutEnergy(b + 80 + 3 * p, inductive[p]);
                PutEnergy(b + 89 + 3 * p, capacitive[p]);
            }
            Registers[b + 47] = (ushort)Math.Round(Model.Frequency * 10);
            PutEnergy(b + 62, Model.Energy(0, -1));
            PutEnergy(b + 65, inductive[0] + inductive[1] + inductive[2]);
            PutEnergy(b + 68, capacitive[0] + capacitive[1] + capacitive[2]);
        }
    }
}
