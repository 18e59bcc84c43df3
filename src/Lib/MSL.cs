namespace Lib
{
    /// <summary>The program's shared strings.</summary>
    public static class MSL
    {
        /// <summary>The open-file dialog's filter for pictures.</summary>
        public static string OpenImageFileFilter { get { return "تصاویر|*.png;*.jpg;*.jpeg;*.bmp;*.gif|همه فایل‌ها|*.*"; } }
    }
}
