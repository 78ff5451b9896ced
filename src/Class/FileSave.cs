/*
 * Settings holder with public fields only, no validation or defaults.
 */
namespace SLC1_N.Class
{
    /// <summary>存储设置：Excel / TXT / CSV 开关与存储文件夹。</summary>
    public class FileSave
    {
        public bool Excel;
        public bool TXT;
        public bool CSV;
        public string Path;
    }
}
