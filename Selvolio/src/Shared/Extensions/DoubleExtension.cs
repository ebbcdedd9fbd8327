namespace Selvolio.Shared.Extensions
{
    using System;

    public static class DoubleExtension
    {
        /// <summary>
        /// 转换为 int 类型
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int ToInt32(this double value)
        {
            // Rounds half to even (2.5 gives 2, 3.5 gives 4); NaN or out-of-range values throw
            // OverflowException.
            return Convert.ToInt32(value);
        }
    }
}
