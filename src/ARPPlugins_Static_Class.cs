/*
 * Holds one mutable static string that any code in the process can read or set.
 */
namespace ARPCheck
{
    public static class ARPPlugins_Static_Class
    {
        /// <summary>
        /// ARP服务器地址（IP:端口）
        /// </summary>
        public static string _ARPServer_Pro;
    }
}
