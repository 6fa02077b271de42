namespace ZENNEVAN.CS.LIB.CommonLibrary
{
    /// <summary>库常量</summary>
    public static class __RY_LIB_CONST
    {
        /// <summary>64 字节字符串缓冲长度</summary>
        public const int BUFFER_STRING_LEN_64 = 64;
    }
}
