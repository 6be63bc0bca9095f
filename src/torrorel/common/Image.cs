/*
 * Holds one picture: id is an int, File holds the raw bytes, and deletes match both id and Name.
 */
namespace torrorel.common
{
    /// <summary>
    /// 图片
    /// </summary>
    public class Image
    {
        public int id { get; set; }
        public string Name { get; set; }
        public string Path { get; set; }
        public byte[] File { get; set; }
    }
}
