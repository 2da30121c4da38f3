using System;

namespace az
{
    static class ValueConverter
    {
        /// <summary>
        /// Joins the two 16-bit halves of a float, high half first, as CalibrationForm.WriteSetting splits them.
        /// </summary>
        public static float ToFloat(int high, int low)
        {
            return BitConverter.ToSingle(new byte[] { (byte)low, (byte)(low >> 8), (byte)high, (byte)(high >> 8) }, 0);
        }
    }
}
