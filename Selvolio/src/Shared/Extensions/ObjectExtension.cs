namespace Selvolio.Shared.Extensions
{
    public static class ObjectExtension
    {
        /// <summary>
        /// 判断传入的值为空
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool IsNull(this object obj)
        {
            // Works on a null receiver because extension calls are static; a boxed value type is
            // never null.
            return (null == obj);
        }

        /// <summary>
        /// 判断传入的值不为空
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool IsNotNull(this object obj)
        {
            return !(null == obj);
        }
    }
}
