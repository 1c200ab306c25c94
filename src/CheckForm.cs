using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Reflection;
using System.Diagnostics;

namespace ARPCheck
{
    public class CheckForm : Form
    {

        const int WM_NCLBUTTONDOWN = 0xA1;
        const int HTCAPTION = 2;

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int GetWindowLong(HandleRef hWnd, int nIndex);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SetWindowLong(HandleRef hWnd, int nIndex, int dwNewLong);
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr GetWindowDC(IntPtr hWnd);

        [DllImport("User32.dll")]
        private static extern int ReleaseDC(IntPtr hwnd, IntPtr hdc);
        [DllImport("Kernel32.dll")]
        private static extern int GetLastError();

        [DllImport("Kernel32.dll")]
        private static extern bool SetProcessDEPPolicy(int dwFlags);
        [DllImport("Kernel32.dll")]
        private static extern int GetSystemDEPPolicy();

        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        public extern static bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern int WriteProfileString(string lpszSection,
     string lpszKeyName, string lpszString);

        [DllImport("user32.dll")]
        public static extern int SendMessage(int hWnd, // handle to destination window 
                                             uint Msg, // message 
                                             int wParam, // first message parameter 
                                             int lParam); // second message parameter

        [DllImport("gdi32")]
        public static extern int AddFontResource(string lpFileName);



        //Windows Registry header for compatibility view 
        byte[] header = new byte[]
        {
0x41,	0x1F,	0x00,	0x00,	0x53,	0x08,	0xAD,	0xBA
        };

        byte[] delim_a = new byte[]
        {
0x01,	0x00,	0x00,	0x00
        };

        byte[] delim_b = new byte[]
        {
0x0C,	0x00,	0x00,	0x00
        };

        byte[] checksum = new byte[]
        {
0xFF,	0xFF,	0xFF,	0xFF
        };

        byte[] filler = new byte[]
        {
0x00,	0x00,	0x00,	0x00,	0x00,	0x00,	0x00,	0x01
        };
        byte[] regbinary = new byte[0];

        public CheckForm()
        {
            
            InitializeComponent();

        }

        //移动窗口 
        private void pan_Title_MouseMove(object sender, MouseEventArgs e)
        {

            if (ReleaseCapture())
            {
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
            }
        }



        /// <summary>
        /// 检测
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 

        private void CheckForm_Load(object sender, EventArgs e)
        {
            lb_Tips.Text = "温馨提示：ARP环境检测与设置完毕，您的计算机已可以正常使用ARP系统，\r\n 如有任何问题欢迎致电 55501234。";
            CheckForm_LoadInner(sender, e);
        }

        private void CheckForm_LoadInner(object sender, EventArgs e)
        {
            if (chkBoxIsStart.Checked)//开机启动
            {
                SetAutoRun(Application.ExecutablePath, true);
            }
            else
            {
                SetAutoRun(Application.ExecutablePath, false);
            }

            // 0.创建文件夹temp
            progressBar.Value = 5;
            int OSBit = 32;
            try
            {
                DirectoryInfo di = new DirectoryInfo("C:\\temp");
                if (!di.Exists)
                {
                    di.Create();
                }

                //1.1获取系统位数
                OSBit = GetOSBit();
                lb_OS.Text = GetOperationSystem() + " " + OSBit + "位";
                string OS_UAC = "YES";
                string OS = GetOperationSystem().ToLower();
                if (OSBit == 32 && OS.IndexOf("windows 7") > -1)
                {
                    OS_UAC = CloseUACWin7_64();
                }
                else if (OSBit == 64 && OS.IndexOf("windows 7") > -1)
                {
                    OS_UAC = CloseUACWin7_64();
                }
                else if (OS.IndexOf("windows xp") > -1)
                {

                }
                if (OS_UAC.Equals("YES"))
                {
                    pan_Icon1.BackgroundImage = Resource.OK;
                    pan_Icon1.Tag = "OK";
                }
                else
                {
                    lb_OS.Text = "检测出错";
                    pan_Icon1.BackgroundImage = Resource.NO;
                    pan_Icon1.Tag = "NO";
                }

            }
            catch
            {
                lb_OS.Text = "检测出错";
                pan_Icon1.BackgroundImage = Resource.NO;
                pan_Icon1.Tag = "NO";
            }
            //1.2获取默认浏览器及检查

            progressBar.Value = 25;
            try
            {
                string myBrowserFilePath = DefaultWebBrowserFilePath(OSBit);
                int index1 = myBrowserFilePath.LastIndexOf('\\');
                int index2 = myBrowserFilePath.LastIndexOf('.');

                string myBrowserCommandName = "";
                if (index1 < index2)
                {
                    myBrowserCommandName = myBrowserFilePath.Substring(index1 + 1, index2 - index1 - 1);
                }
                else if (index1 == -1 && index2 == -1)
                {
                    myBrowserCommandName = myBrowserFilePath;
                }
                else
                {
                    myBrowserCommandName = myBrowserFilePath.Substring(index1 + 1);
                }
                
                lb_Browser.Text = myBrowserCommandName;

                if (myBrowserCommandName.ToLower().Equals("iexplore"))
                {
                    if (OSBit == 64)//如果是64位用户默认浏览器是Iexplore,判断位数，64/32
                    {
                        int i = myBrowserFilePath.IndexOf('\\');
                        int j = myBrowserFilePath.IndexOf('\\', i + 1);
                        string OS64BrowserDirName = myBrowserFilePath.Substring(i + 1, j - i - 1);
                        if (OS64BrowserDirName.Equals("Program Files"))
                        {
                            lb_Browser.Text = "Internet Explorer(64位)";
                        }
                        else
                        {
                            lb_Browser.Text = "Internet Explorer(32位)";
                        }

                    }
                    else
                    {
                        lb_Browser.Text = "Internet Explorer(32位)";
                    }

                    
                }
                
                if (lb_Browser.Text.ToLower().Contains("google chrome") ||
                    lb_Browser.Text.ToLower().Contains("firefox") ||
                    lb_Browser.Text.ToLower().Contains("safari") ||
                    lb_Browser.Text.ToLower().Contains("opera") ||
                    lb_Browser.Text.ToLower().Contains("360") ||
                     !lb_Browser.Text.ToLower().Contains("internet explorer"))
                {
                    pan_Icon2.BackgroundImage = Resource.NO;
                    pan_Icon2.Tag = "NO";
                    lb_BrowserTip.Text = "不支持以上浏览器，建议您使用Internet Explorer 32位浏览器。";
                    lb_BrowserTip.Visible = true;
                }
                else
                {
                    pan_Icon2.BackgroundImage = Resource.OK;
                    pan_Icon2.Tag = "OK";
                    lb_BrowserTip.Text = "支持以上浏览器，请放心使用。";
                    lb_BrowserTip.Visible = true;
                    lb_BrowserTip.ForeColor = System.Drawing.Color.Green;
                }

            }
            catch (Exception ex)
            {
                lb_Browser.Text = "检测出错";
                pan_Icon2.BackgroundImage = Resource.NO;
                pan_Icon2.Tag = "NO";
            }

            //2.1注册控件

            progressBar.Value = 50;
            try
            {
                string runResult = installGongWenControl();
                if (RegisterIWebCtrl() && runResult.Equals("OK"))
                {
                    lb_OfficeCtrl.Text = "设置成功";
                    pan_Icon3.BackgroundImage = Resource.OK;
                    pan_Icon3.Tag = "OK";

                }
                else
                {
                    lb_OfficeCtrl.Text = "设置失败";
                    pan_Icon3.BackgroundImage = Resource.NO;
                    pan_Icon3.Tag = "NO";
                }
            }
            catch
            {
                lb_OfficeCtrl.Text = "设置失败";
                pan_Icon3.BackgroundImage = Resource.NO;
                pan_Icon3.Tag = "NO";
            }
            progressBar.Value = 75;
            //2.2设置浏览器
            try
            {
                string sso_url = "https://sso.portal.example";
                string lan_url = "http://172.31.*.*";
                string vpn_url = "https://vpn.portal.example";
                string web_url = "http://*.office.example";
                ARPPlugins_Static_Class._ARPServer_Pro = "172.31.222.23:9070";
                string arpServer = ARPPlugins_Static_Class._ARPServer_Pro.Substring(0, ARPPlugins_Static_Class._ARPServer_Pro.IndexOf(':'));
                int lastDot = arpServer.LastIndexOf('.');
                string ip_url = arpServer.Substring(0, lastDot + 1) + "22";
                bool istrue = AddTrustedSite(sso_url, "ARP01") && AddTrustedSite(lan_url, "ARP02") && AddTrustedSite(vpn_url, "ARP03") && AddTrustedSite(web_url, "ARP04") && AddTrustedSite(arpServer, "ARP1") && AddTrustedSite(ip_url, "ARP2") && SetActiveX() && AddNewSiteToCompatibilityViewList(arpServer) && addIpsToCompatibilityViewFromFile();
                if (istrue)
                {
                    lb_BrowserSettings.Text = "设置成功";
                    pan_Icon4.BackgroundImage = Resource.OK;
                    pan_Icon4.Tag = "OK";
                }
                else
                {
                    lb_BrowserSettings.Text = "设置失败";
                    pan_Icon4.BackgroundImage = Resource.NO;
                    pan_Icon4.Tag = "NO";
                }
            }
            catch
            {
                lb_BrowserSettings.Text = "设置失败";
                pan_Icon4.BackgroundImage = Resource.NO;
                pan_Icon4.Tag = "NO";
            }
            progressBar.Value = 85;
            //2.3安装公文字体
            bool installStatus = installFont("方正小标宋简体.ttf", "方正小标宋简体");
            if (installStatus)
            {
                lb_FontSetting.Text = "设置成功";
                pan_Icon5.BackgroundImage = Resource.OK;
                pan_Icon5.Tag = "OK";
            }
            else
            {
                lb_FontSetting.Text = "设置失败";
                pan_Icon5.BackgroundImage = Resource.NO;
                pan_Icon5.Tag = "NO";
            }
            //3.信息提示
            ShowMessageBox();
            progressBar.Value = 100;
        }

        /// <summary>
        /// 信息提示
        /// </summary>
        public void ShowMessageBox()
        {
            if (pan_Icon1.Tag.ToString().Equals("OK") && pan_Icon2.Tag.ToString().Equals("OK") && pan_Icon3.Tag.ToString().Equals("OK") && pan_Icon4.Tag.ToString().Equals("OK") && pan_Icon5.Tag.ToString().Equals("OK"))
            {
                lb_Tips.Text = "温馨提示：环境设置完毕，请您重启浏览器。";
            }
            else if (pan_Icon1.Tag.ToString().Equals("OK") && pan_Icon2.Tag.ToString().Equals("NO") && pan_Icon3.Tag.ToString().Equals("OK") && pan_Icon4.Tag.ToString().Equals("OK") && pan_Icon5.Tag.ToString().Equals("OK"))
            {
                lb_Tips.Text = "温馨提示：ARP环境检测与设置完毕，请您根据提示正确设置您的计算机。";
            }
            else
            {
                lb_Tips.Text = "温馨提示：未能成功设置ARP环境，请您联系支持人员，电话：55501234。";
                lb_Browser.Visible = false;
                link_FAQ.Location = lb_Browser.Location;
                link_FAQ.Visible = true;
            }
        }

        /// <summary>
        /// 安装政府公文控件
        /// </summary>
        public string installGongWenControl()
        {
            Process proc = null;
            int OSBit = 32;
            try
            {

                OSBit = GetOSBit();
                string exeFolder = Application.StartupPath;
                //检查所需文件是否存在
                string[] files = new string[] { "DFECore.dll", 
                    "DFECoreExt.dll",
                    "FileHandler.dll",
                    "Filter.dll",
                    "GdiPlus.dll",
                    "install32.bat",
                    "install64.bat",
                    "iWebOffice2006.ocx",
                    "iWebOffice2009.ocx",
                    "MakerCom.dll",
                    "ManageCEBAux.dll",
                    "MSHTMLPrint.dll",
                    "StampCEBAux.dll",
                    "StampClientCom.dll",
                    "StampPubCom.dll" };
                string notExitsFile = "";
                foreach (string file in files)
                {
                    string tempFile = exeFolder + "\\gongwen\\" + file;
                    if (!System.IO.File.Exists(tempFile))
                    {
                        notExitsFile += tempFile + "\n";
                    }
                }
                if (notExitsFile != "")
                {
                    lklbGongwen.Visible = true;
                    toolTipGongwen.SetToolTip(lklbGongwen, "以下文件不存在：\n" + notExitsFile);
                    return "NO";
                }
                proc = new Process();
                proc.StartInfo.UseShellExecute = false;
                proc.StartInfo.CreateNoWindow = false;

                if (OSBit == 64)
                {
                    exeFolder = exeFolder + "\\gongwen\\install64.bat";
                }
                else
                {
                    exeFolder = exeFolder + "\\gongwen\\install32.bat";
                }
                if (System.IO.File.Exists(exeFolder))
                {
                    proc.StartInfo.FileName = exeFolder;
                }
                else
                {
                    MessageBox.Show("注册失败！原因：" + exeFolder + "文件不存在！", "ERROR");
                }

                proc.Start();
                proc.WaitForExit();
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("Exception Occurred :{0},{1}",
                          ex.Message, ex.StackTrace);
                return "NO";
            }
            return "OK";
        }

        /// <summary>
        /// 安装指定字体
        /// </summary>
        /// <param name="FontFileName">字体文件名称</param>
        /// <param name="FontName">字体名称</param>
        public bool installFont(string FontFileName, string FontName)
        {
            string fontSourcePath = Application.StartupPath + "\\gongwen\\" + FontFileName;
            string str = "";
            string systemFolder = System.Environment.GetEnvironmentVariable("WINDIR") + "\\Fonts";
            string fileTargetPath = systemFolder + "\\方正小标宋简体.ttf";

            if (!System.IO.File.Exists(fontSourcePath))
            {
                str = "[ " + FontName + " ]字体安装失败！原因：" + fontSourcePath + " 不存在！";
                lklbFont.Visible = true;
                toolTipFont.SetToolTip(lklbFont, str);
                return false;
            }
            try
            {
                ///安装字体到系统字体库并向系统写入字体信息
                if (!System.IO.File.Exists(fileTargetPath))
                {
                    System.IO.File.Copy(fontSourcePath, fileTargetPath, true);
                    AddFontResource(fileTargetPath);

                    WriteProfileString("fonts", FontName + "(TrueType)", FontFileName);

                }
                else
                {
                    FileInfo fileInfo = new FileInfo(fileTargetPath);
                    if (fileInfo.Attributes.ToString().IndexOf("ReadOnly") != -1)
                    {
                        fileInfo.Attributes = FileAttributes.Normal;
                    }
                    System.IO.File.Delete(fileTargetPath);
                    System.IO.File.Copy(fontSourcePath, fileTargetPath, true);
                    AddFontResource(fileTargetPath);

                    WriteProfileString("fonts", FontName + "(TrueType)", FontFileName);
                }
            }
            catch (Exception ex)
            {
                str = "[ " + FontName + " ]字体安装失败！原因：" + ex.Message;
                lklbFont.Visible = true;
                toolTipFont.SetToolTip(lklbFont, str);

                return false;
            }
            return true;
        }

        /// <summary>
        /// UAC设置
        /// </summary>
        public string CloseUACWin7_64()
        {
            //取消UAC设置
            try
            {
                RegistryKey reg = Registry.LocalMachine;
                RegistryKey reg2 = reg.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Policies\System", true);//标识要访问的键 
                reg2.SetValue("ConsentPromptBehaviorAdmin", 0, RegistryValueKind.DWord); //""内容是你要修改的值，后面的值是你要赋的值
                reg2.SetValue("EnableLUA", 0, RegistryValueKind.DWord);
                reg2.SetValue("PromptOnSecureDesktop", 0, RegistryValueKind.DWord);
                reg2.Close();
                return "YES";
            }
            catch
            {
                return "NO";
            }
        }
        /// <summary>
        /// 枚举获取Win操作系统版本
        /// </summary>
        /// <returns></returns>
        public string GetOperationSystem()
        {
            OperatingSystem osType = Environment.OSVersion;
            int major = osType.Version.Major;
            int minor = osType.Version.Minor;
            switch (major)
            {
                case 5:
                    switch (minor)
                    {
                        case 0: return "Windows 2000";
                        case 1: return "Windows XP";
                        case 2: return "Windows 2003";
                        default: return "其他";
                    }
                case 6:
                    switch (minor)
                    {
                        case 0: return "Windows Vista";
                        case 1: return "Windows 7";
                        case 2: return "Windows 8或以上";
                        case 3: return "Windows 8.1";
                        default: return "其他";
                    }
                case 10:
                    switch (minor)
                    {
                        case 0: return "Windows 10";
                        default: return "其他";
                    }
                default: return "其他";
            }

        }
        /// <summary>
        /// 获取操作系统位数
        /// </summary>
        /// <returns></returns>
        public int GetOSBit()
        {
            string addressWidth = String.Empty;
            //这里可以添加远程连接信息，如  connection.Username和connection.Password和登录方式connection.Authentication
            ConnectionOptions connection = new ConnectionOptions();
            //可以更改参数为“远程IP”IP
            ManagementScope Scope = new ManagementScope(@"\\localhost", connection);
            ObjectQuery query = new ObjectQuery("select AddressWidth from Win32_Processor");
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(Scope, query);
            ManagementObjectCollection collection = searcher.Get();
            foreach (ManagementObject mo in collection)
            {
                addressWidth = mo["AddressWidth"].ToString();
            }
            return int.Parse(addressWidth);
        }

        /// <summary>
        /// 获取默认浏览器
        /// </summary>
        /// <returns>返回默认浏览器程序路径</returns>
        public string DefaultWebBrowserFilePath(int OSBit)
        {
            //默认浏览器的启动命令注册项路径，x64/x86相同
            const string REG_PATH = @"Software\Clients\StartmenuInternet\";
            //默认浏览器启动命令后缀
            const string REG_SHELL_OPEN_COMMAND = @"\shell\open\command";

            //打开REG_PATH的注册子项
            RegistryKey regKey = Registry.CurrentUser.OpenSubKey(REG_PATH, false);
            if (regKey == null)
                regKey = Registry.LocalMachine.OpenSubKey(REG_PATH, false);

            //通过GetValue()方法取当前注册项下键"默认值"的值得到默认浏览器名
            string myBrowserCommandName = regKey.GetValue("") as string;
            
            if (myBrowserCommandName == null)
            {
                regKey = Registry.LocalMachine.OpenSubKey(REG_PATH, false);
                myBrowserCommandName = regKey.GetValue("").ToString();
            }
            regKey.Close();

            

            //如果是64位系统且默认浏览器为IEXPLORE.EXE，再打开HKEY_LOCAL_MACHINE中对应的注册子项
            if (OSBit == 64 && myBrowserCommandName.ToUpper().Equals("IEXPLORE.EXE"))
            {
                regKey = Registry.LocalMachine.OpenSubKey(REG_PATH + myBrowserCommandName + REG_SHELL_OPEN_COMMAND);
                myBrowserCommandName = regKey.GetValue("").ToString();
                regKey.Close();
            }

            //有的浏览器名称是引号括起来并且还有参数的，截取出括起来的部分。
            //C:\Program Files\Mozilla Firefox\firefox.exe -osint -url "%1"
            //截取成C:\Program Files\Mozilla Firefox\firefox.exe
            if (myBrowserCommandName.Contains("\""))
            {
                myBrowserCommandName = myBrowserCommandName.TrimStart('\"');
                myBrowserCommandName = myBrowserCommandName.Substring(0, myBrowserCommandName.IndexOf('\"'));
            }

            return myBrowserCommandName;
        }

        public bool CheckIWeb()
        {
            try
            {
                //首先判断控件有没有注册，如果注册了就不重复注册，
                RegistryKey regkeyIWeb2009 = Registry.LocalMachine.OpenSubKey(@"Software\Classes\iWebOffice2009.HandWriteCtrl", false);
                RegistryKey regkeyIWeb = Registry.LocalMachine.OpenSubKey(@"Software\Classes\iWebOffice2006.HandWriteCtrl", false);
                RegistryKey regkeyCUIWeb2009 = Registry.CurrentUser.OpenSubKey(@"Software\Classes\iWebOffice2009.HandWriteCtrl", false);
                RegistryKey regkeyCUIWeb = Registry.CurrentUser.OpenSubKey(@"Software\Classes\iWebOffice2006.HandWriteCtrl", false);

                if (regkeyCUIWeb != null)
                {
                    regkeyCUIWeb.Close();
                    return true;
                }
                else  if (regkeyCUIWeb2009 != null)
                {
                    regkeyCUIWeb2009.Close();
                    return true;
                }

                else if (regkeyIWeb != null)
                {
                    regkeyIWeb.Close();
                    return true;
                }

                else if (regkeyIWeb2009 != null)
                {
                    regkeyIWeb2009.Close();
                    return true;
                }

                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }

        }

        public bool AddTrustedSite(String url, String name)
        {
            RegistryKey current = Registry.CurrentUser;
            RegistryKey regkey = current.OpenSubKey(@"SOFTWARE\MICROSOFT\WINDOWS\CURRENTVERSION\INTERNET SETTINGS\ZONEMAP\RANGES", true);
            RegistryKey regkeyTrust = current.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2", true);
            try
            {
                if (regkeyTrust != null)
                {
                    regkeyTrust.SetValue("flags", 67, RegistryValueKind.DWord);
                    regkeyTrust.Close();
                }
                if (regkey != null)
                {
                    //Ranges只匹配IP地址，主机名记在Domains\域名\主机下，如sso.portal.example记在Domains\portal.example\sso
                    String host = url.IndexOf(":") > -1 ? url.Substring(url.IndexOf(":") + 3) : url;
                    bool isDomain = host.Any(Char.IsLetter);
                    int dot = host.LastIndexOf('.', Math.Max(host.LastIndexOf('.') - 1, 0));
                    String domainKey = dot < 0 ? host : host.Substring(dot + 1) + "\\" + host.Substring(0, dot);
                    RegistryKey regkey1 = isDomain ? current.CreateSubKey(@"SOFTWARE\MICROSOFT\WINDOWS\CURRENTVERSION\INTERNET SETTINGS\ZONEMAP\DOMAINS\" + domainKey) : regkey.CreateSubKey(name);
                    if (url != null && url.IndexOf(":") > -1)
                    {
                        String strTempUrl = url.Substring(url.IndexOf(":") + 3);
                        if (url != null && url.IndexOf("https") > -1)
                        {
                            if (!isDomain)
                                regkey1.SetValue(":Range", strTempUrl, RegistryValueKind.String);
                            regkey1.SetValue("https", 2, RegistryValueKind.DWord);
                        }
                        else
                        {
                            if (!isDomain)
                                regkey1.SetValue(":Range", strTempUrl, RegistryValueKind.String);
                            regkey1.SetValue("http", 2, RegistryValueKind.DWord);
                        }
                    }
                    else
                    {
                        if (!isDomain)
                            regkey1.SetValue(":Range", url, RegistryValueKind.String);
                        regkey1.SetValue("http", 2, RegistryValueKind.DWord);
                    }
                    current.Close();
                    regkey.Close();
                    regkey1.Close();
                }
                else
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                current.Close();
                regkeyTrust.Close();
                if (regkey != null)
                    regkey.Close();
                return false;
            }
        }



        public bool SetActiveX()
        {
            try
            {
                //受信任的主机。可自动弹出下载控件的窗口
                String sPath = "HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Internet Settings\\Zones\\2";
                Registry.SetValue(sPath, "2201", 0, RegistryValueKind.DWord);
                Registry.SetValue(sPath, "1405", 0, RegistryValueKind.DWord);
                Registry.SetValue(sPath, "1201", 0, RegistryValueKind.DWord);
                Registry.SetValue(sPath, "1004", 0, RegistryValueKind.DWord);
                Registry.SetValue(sPath, "1001", 0, RegistryValueKind.DWord);
                Registry.SetValue(sPath, "1200", 0, RegistryValueKind.DWord);
               
                try
                {
                     Registry.SetValue(sPath, "120B", 0, RegistryValueKind.DWord);
                }
                catch
                {
                }
                try
                {
                    Registry.SetValue(sPath, "1209", 0, RegistryValueKind.DWord);
                }
                catch
                {
                }
                try
                {
                    Registry.SetValue(sPath, "1208", 0, RegistryValueKind.DWord);
                }
                catch
                {
                }
                try
                {
                    Registry.SetValue(sPath, "1809", 0x03, RegistryValueKind.DWord);
                }
                catch
                {
                }
                try
                {
                    Registry.SetValue(sPath, "1409", 0x03, RegistryValueKind.DWord);
                }
                catch
                {
                }
                

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// 通过cmd方式注册公文控件
        /// </summary>
        /// <returns></returns>
        public bool RegisterIWebCtrl()
        {
            //通过cmd注册控件
            try
            {
                RunCmd();
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }

        }


        /// <summary>
        /// 执行注册公文控件的命令
        /// </summary> 

        public void RunCmd()
        {

            Process p = new Process();

            //设置要启动的应用程序
            p.StartInfo.FileName = "cmd.exe";

            p.StartInfo.UseShellExecute = false; //是否使用操作系统shell启动

            p.StartInfo.RedirectStandardInput = true;//接受来自调用程序的输入信息

            p.StartInfo.RedirectStandardOutput = true;//由调用程序获取输出信息

            p.StartInfo.RedirectStandardError = true;//重定向标准错误输出

            p.StartInfo.CreateNoWindow = true;//不显示程序窗口

            //启动程序

            p.Start();

            //向cmd窗口发送输入信息
            string regsvr2006 = "regsvr32 /s iweboffice2006.ocx";
            string regsvr2009 = "regsvr32 /s iweboffice2009.ocx";
            p.StandardInput.WriteLine(regsvr2006);
            p.StandardInput.WriteLine(regsvr2009 + "&exit");

            //获取cmd窗口的输出信息
            p.StandardOutput.ReadToEnd();

            p.WaitForExit();//等待程序执行完退出进程

            p.Close();

        }

        private const string CLEARABLE_LIST_DATA = @"Software\Microsoft\Internet Explorer\BrowserEmulation\ClearableListData";
        private const string USERFILTER = "UserFilter";
        /// <summary>
        /// Gets strings of all websites available in Compatibility View under IE10
        /// </summary>
        private string[] GetDomains()
        {
            string[] domains = new string[0];
            try
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(CLEARABLE_LIST_DATA))
                {
                    object s = key.GetValue(USERFILTER);
                    if (s != null)
                    {
                        byte[] filter = s as byte[];
                        domains = GetDomains(filter);
                    }
                }
            }
            catch { }
            return domains;
        }

        /// <summary>
        /// Converts filter data from registry in a list of strings
        /// </summary>
        /// <param name="filter">byte[] from registry</param>
        /// <returns>string[] of domains in compatibility view</returns>
        private string[] GetDomains(byte[] filter)
        {
            List<string> domains = new List<string>();

            ushort length;

            int offset = 0x18, filterLength = filter.Length;

            while (offset < filterLength)
            {
                length = BitConverter.ToUInt16(filter, offset + 0x10);
                domains.Add(Encoding.Unicode.GetString(filter, offset + 0x12, length * 2));
                offset += 0x12 + (length * 2);
            }

            return domains.ToArray();

        }

        private byte[] Combine(byte[] a, byte[] b)
        {
            byte[] c = new byte[a.Length + b.Length];
            Buffer.BlockCopy(a, 0, c, 0, a.Length);
            Buffer.BlockCopy(b, 0, c, a.Length, b.Length);
            return c;
        }

        private bool AddNewSiteToCompatibilityViewList(string domain)
        {
            try
            {
                List<string> domains = new List<string>();
                foreach (string domain1 in GetDomains())//得到现有兼容性视图
                {
                    domains.Add(domain1);
                }
                if (domains.Count > 0)
                {
                    foreach (string s in domains)
                    {
                        if (s.Equals(domain))//判断增加的域名是否存在于原有的兼容性视图中
                        {
                            return true;
                        }
                    }
                    domains.Add(domain);
                }
                else
                {
                    domains.Add(domain);
                }
                int count = domains.Count;
                byte[] domainEntry;
                byte[] domainbytes = new byte[0];

                foreach (string s in domains)
                {
                    domainEntry = GetDomainEntry(s);
                    domainbytes = Combine(domainbytes, domainEntry);
                }

                regbinary = header;
                regbinary = Combine(regbinary, BitConverter.GetBytes(count));
                regbinary = Combine(regbinary, checksum);
                regbinary = Combine(regbinary, delim_a);
                regbinary = Combine(regbinary, BitConverter.GetBytes(count));
                regbinary = Combine(regbinary, domainbytes);
                RegistryKey regkey = Registry.CurrentUser.CreateSubKey(CLEARABLE_LIST_DATA);//向注册表中添加兼容性视图，没有则创建
                regkey.SetValue(USERFILTER, regbinary, RegistryValueKind.Binary);
                regkey.Close();
                return true;
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
                return false;
            }
        }

        private byte[] GetDomainEntry(string domain)
        {
            byte[] array = new byte[0];
            byte[] bLength = BitConverter.GetBytes((ushort)domain.Length);
            byte[] bDomain = Encoding.Unicode.GetBytes(domain);
            array = Combine(array, delim_b);
            array = Combine(array, filler);
            array = Combine(array, delim_a);
            array = Combine(array, bLength);
            array = Combine(array, bDomain);
            return array;
        }

        void ChangeDotNetSecurityPolicyForTrustedZoneAssignFullTrust()
        {
            // Run the caspol utility to set Trusted Zone to Full Trust from .NET security policy perspective

            Assembly assembly = Assembly.GetAssembly(typeof(System.String));
            string dotNetFolder = Path.GetDirectoryName(assembly.Location);

            string caspolFile = dotNetFolder + Path.DirectorySeparatorChar + "caspol.exe";

            ProcessStartInfo proc = new ProcessStartInfo();
            proc.FileName = caspolFile;
            proc.Arguments = "-quiet -machine -chggroup Trusted_Zone FullTrust";
            proc.ErrorDialog = false;
            proc.WindowStyle = ProcessWindowStyle.Hidden;

            Process p = Process.Start(proc);

            if (p != null)
            {
                MessageBox.Show("  Added .NET security policy to run all assemblies coming from trusted Web sites with no security restrictions.");
            }
            else
            {
                throw new Exception("  Error: caspol.exe could not be executed.");
            }
        }

        private void btn_Min_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                WindowState = FormWindowState.Minimized;
            }
        }

        private void btn_Close_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.Dispose();
                Close();
            }
        }

        private void link_FAQ_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Process.Start("http://203.0.113.10/check/faq.html");
            }
        }

        private void link_Download_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Process.Start("https://pan.baidu.com/s/1kVFvfpX");
            }
        }

        private string GetLocalIP()
        {
            string myIpAddress = "?";
            IPHostEntry ipHost = Dns.GetHostEntry(Dns.GetHostName());

            foreach (IPAddress ip in ipHost.AddressList)
            {
                if (ip.AddressFamily.ToString() == "InterNetwork")
                {
                    myIpAddress = ip.ToString();
                    break; 
                }
            }
            return myIpAddress;
        }


        /// <summary>
        /// 读取IP段文件
        /// </summary>
        private List<String> getIpsFromFile()
        {
            List<String> ip_list = new List<String>();
            String str = "";
            string path = Application.StartupPath + "\\gongwen\\ips";
            StreamReader sr = new StreamReader(path);
            while ((str = sr.ReadLine()) != null)
            {
                ip_list.Add(str);
            }
            sr.Close();
            return ip_list;
        }
        /// <summary>
        /// 添加IP段
        /// </summary>
        private bool addIpsToCompatibilityViewFromFile()
        {
            bool isOk = true;
            string strInfo = "";
            List<String> ip_list = getIpsFromFile();
            if (ip_list != null && ip_list.Count > 0)
            {
                bool b;
                foreach (String ip in ip_list)
                {
                     b = AddNewSiteToCompatibilityViewList(ip);
                     if (!b)
                     {
                         isOk = false;
                         strInfo = strInfo + ip + "\n";
                     }
                    
                }
            }
            if (strInfo != "")
            {
                lklbBrowser.Visible = true;
                toolTipBrowser.SetToolTip(lklbBrowser, strInfo);
            }
            return isOk;
        }

        private void mainNotifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.Visible)
            {
                this.WindowState = FormWindowState.Minimized;
                mainNotifyIcon.Visible = true;
                this.Hide();
            }
            else
            {
                this.Visible = true;
                this.WindowState = FormWindowState.Normal;
                this.Activate();
            }
        }

        private void CheckForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.WindowState = FormWindowState.Minimized;
                mainNotifyIcon.Visible = true;
                this.Hide();
            }
        }

        /// <summary>
        /// 恢复窗口显示
        /// </summary>
        private void recoverToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Normal;
            mainNotifyIcon.Visible = true;
            this.Show();
        }

        /// <summary>
        /// 右键点击退出时的窗口
        /// </summary>
        private void exitToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("你确定要退出？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            if (dr == DialogResult.Yes)
            {
                mainNotifyIcon.Visible = false;
                this.Close();
                this.Dispose();
                Environment.Exit(Environment.ExitCode);
            }
        }

        private void btCheck_Click(object sender, EventArgs e)
        {
            CheckForm_LoadInner(sender, e);
        }

        public void SetAutoRun(string fileName, bool isAutoRun)
        {
            RegistryKey reg = null;
            try
            {
                if (!System.IO.File.Exists(fileName))
                {
                    throw new Exception("该文件不存在!");
                }
                //得到文件名
                string name = fileName.Substring(fileName.LastIndexOf(@"\") + 1);
                reg = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);
                if (reg == null)
                {
                    reg = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");
                }
                if (isAutoRun)
                {
                    reg.SetValue(name, fileName);
                }
                else
                {
                    reg.DeleteValue(name, false);
                }
            }
            catch
            {

            }
            finally
            {
                if (reg != null)
                    reg.Close();
            }
        }

        private void chkBoxIsStart_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBoxIsStart.Checked)//开机启动
            {
                SetAutoRun(Application.ExecutablePath, true);
            }
            else
            {
                SetAutoRun(Application.ExecutablePath, false);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
            this.Visible = true;
            this.Hide();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckForm));
            this.pan_Icon2 = new System.Windows.Forms.Panel();
            this.pan_Icon3 = new System.Windows.Forms.Panel();
            this.pan_Icon5 = new System.Windows.Forms.Panel();
            this.pan_Icon4 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lb_BrowserTip = new System.Windows.Forms.Label();
            this.lb_Browser = new System.Windows.Forms.Label();
            this.lb_OfficeCtrl = new System.Windows.Forms.Label();
            this.lb_FontSetting = new System.Windows.Forms.Label();
            this.lb_BrowserSettings = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.link_Download = new System.Windows.Forms.LinkLabel();
            this.lb_Tips = new System.Windows.Forms.Label();
            this.link_FAQ = new System.Windows.Forms.LinkLabel();
            this.lklbGongwen = new System.Windows.Forms.LinkLabel();
            this.lklbFont = new System.Windows.Forms.LinkLabel();
            this.toolTipGongwen = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipFont = new System.Windows.Forms.ToolTip(this.components);
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lklbBrowser = new System.Windows.Forms.LinkLabel();
            this.toolTipBrowser = new System.Windows.Forms.ToolTip(this.components);
            this.mainNotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.mainNotifyContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.退出ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ARP = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btCheck = new System.Windows.Forms.Button();
            this.chkBoxIsStart = new System.Windows.Forms.CheckBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.lb_OS = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pan_Icon1 = new System.Windows.Forms.Panel();
            this.mainNotifyContextMenuStrip.SuspendLayout();
            this.ARP.SuspendLayout();
            this.SuspendLayout();
            // 
            // pan_Icon2
            // 
            this.pan_Icon2.BackColor = System.Drawing.SystemColors.Window;
            this.pan_Icon2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pan_Icon2.Location = new System.Drawing.Point(48, 24);
            this.pan_Icon2.Name = "pan_Icon2";
            this.pan_Icon2.Size = new System.Drawing.Size(21, 21);
            this.pan_Icon2.TabIndex = 10;
            // 
            // pan_Icon3
            // 
            this.pan_Icon3.BackColor = System.Drawing.SystemColors.Window;
            this.pan_Icon3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pan_Icon3.Location = new System.Drawing.Point(48, 90);
            this.pan_Icon3.Name = "pan_Icon3";
            this.pan_Icon3.Size = new System.Drawing.Size(21, 21);
            this.pan_Icon3.TabIndex = 11;
            // 
            // pan_Icon5
            // 
            this.pan_Icon5.BackColor = System.Drawing.SystemColors.Window;
            this.pan_Icon5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pan_Icon5.Location = new System.Drawing.Point(48, 130);
            this.pan_Icon5.Name = "pan_Icon5";
            this.pan_Icon5.Size = new System.Drawing.Size(21, 21);
            this.pan_Icon5.TabIndex = 12;
            // 
            // pan_Icon4
            // 
            this.pan_Icon4.BackColor = System.Drawing.SystemColors.Window;
            this.pan_Icon4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pan_Icon4.Location = new System.Drawing.Point(48, 170);
            this.pan_Icon4.Name = "pan_Icon4";
            this.pan_Icon4.Size = new System.Drawing.Size(21, 21);
            this.pan_Icon4.TabIndex = 13;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label2.Location = new System.Drawing.Point(93, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 20);
            this.label2.TabIndex = 15;
            this.label2.Text = "默认浏览器：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label3.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label3.Location = new System.Drawing.Point(93, 91);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 20);
            this.label3.TabIndex = 16;
            this.label3.Text = "公文控件：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label7.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label7.Location = new System.Drawing.Point(93, 131);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(79, 20);
            this.label7.TabIndex = 17;
            this.label7.Text = "公文字体：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label4.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label4.Location = new System.Drawing.Point(93, 171);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(121, 20);
            this.label4.TabIndex = 18;
            this.label4.Text = "浏览器相关设置：";
            // 
            // lb_BrowserTip
            // 
            this.lb_BrowserTip.AutoSize = true;
            this.lb_BrowserTip.BackColor = System.Drawing.Color.Transparent;
            this.lb_BrowserTip.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lb_BrowserTip.ForeColor = System.Drawing.Color.Red;
            this.lb_BrowserTip.Location = new System.Drawing.Point(93, 61);
            this.lb_BrowserTip.Name = "lb_BrowserTip";
            this.lb_BrowserTip.Size = new System.Drawing.Size(376, 17);
            this.lb_BrowserTip.TabIndex = 19;
            this.lb_BrowserTip.Text = "为能更好体验使用效果，建议您使用Internet Explorer 32位浏览器。";
            // 
            // lb_Browser
            // 
            this.lb_Browser.AutoSize = true;
            this.lb_Browser.BackColor = System.Drawing.Color.Transparent;
            this.lb_Browser.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lb_Browser.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lb_Browser.Location = new System.Drawing.Point(192, 25);
            this.lb_Browser.Name = "lb_Browser";
            this.lb_Browser.Size = new System.Drawing.Size(60, 20);
            this.lb_Browser.TabIndex = 21;
            this.lb_Browser.Text = "待检测...";
            // 
            // lb_OfficeCtrl
            // 
            this.lb_OfficeCtrl.AutoSize = true;
            this.lb_OfficeCtrl.BackColor = System.Drawing.Color.Transparent;
            this.lb_OfficeCtrl.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lb_OfficeCtrl.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lb_OfficeCtrl.Location = new System.Drawing.Point(178, 91);
            this.lb_OfficeCtrl.Name = "lb_OfficeCtrl";
            this.lb_OfficeCtrl.Size = new System.Drawing.Size(60, 20);
            this.lb_OfficeCtrl.TabIndex = 22;
            this.lb_OfficeCtrl.Text = "待检测...";
            // 
            // lb_FontSetting
            // 
            this.lb_FontSetting.AutoSize = true;
            this.lb_FontSetting.BackColor = System.Drawing.Color.Transparent;
            this.lb_FontSetting.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lb_FontSetting.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lb_FontSetting.Location = new System.Drawing.Point(178, 131);
            this.lb_FontSetting.Name = "lb_FontSetting";
            this.lb_FontSetting.Size = new System.Drawing.Size(60, 20);
            this.lb_FontSetting.TabIndex = 23;
            this.lb_FontSetting.Text = "待检测...";
            // 
            // lb_BrowserSettings
            // 
            this.lb_BrowserSettings.AutoSize = true;
            this.lb_BrowserSettings.BackColor = System.Drawing.Color.Transparent;
            this.lb_BrowserSettings.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lb_BrowserSettings.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lb_BrowserSettings.Location = new System.Drawing.Point(220, 171);
            this.lb_BrowserSettings.Name = "lb_BrowserSettings";
            this.lb_BrowserSettings.Size = new System.Drawing.Size(60, 20);
            this.lb_BrowserSettings.TabIndex = 24;
            this.lb_BrowserSettings.Text = "待检测...";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label8.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label8.Location = new System.Drawing.Point(44, 214);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(247, 20);
            this.label8.TabIndex = 25;
            this.label8.Text = "请点击此链接下载安装电子印章软件：";
            // 
            // link_Download
            // 
            this.link_Download.AutoSize = true;
            this.link_Download.Location = new System.Drawing.Point(299, 222);
            this.link_Download.Name = "link_Download";
            this.link_Download.Size = new System.Drawing.Size(101, 12);
            this.link_Download.TabIndex = 26;
            this.link_Download.TabStop = true;
            this.link_Download.Text = "电子印章安装文件";
            this.link_Download.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_Download_LinkClicked);
            // 
            // lb_Tips
            // 
            this.lb_Tips.AutoSize = true;
            this.lb_Tips.BackColor = System.Drawing.Color.Transparent;
            this.lb_Tips.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_Tips.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lb_Tips.Location = new System.Drawing.Point(44, 255);
            this.lb_Tips.Name = "lb_Tips";
            this.lb_Tips.Size = new System.Drawing.Size(489, 19);
            this.lb_Tips.TabIndex = 27;
            this.lb_Tips.Text = "温馨提示：ARP环境检测与设置完毕，您的计算机已可以正常使用ARP系统，";
            // 
            // link_FAQ
            // 
            this.link_FAQ.AutoSize = true;
            this.link_FAQ.Location = new System.Drawing.Point(494, 398);
            this.link_FAQ.Name = "link_FAQ";
            this.link_FAQ.Size = new System.Drawing.Size(53, 12);
            this.link_FAQ.TabIndex = 29;
            this.link_FAQ.TabStop = true;
            this.link_FAQ.Text = "疑难问题";
            this.link_FAQ.Visible = false;
            this.link_FAQ.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_FAQ_LinkClicked);
            // 
            // lklbGongwen
            // 
            this.lklbGongwen.AutoSize = true;
            this.lklbGongwen.Location = new System.Drawing.Point(328, 97);
            this.lklbGongwen.Name = "lklbGongwen";
            this.lklbGongwen.Size = new System.Drawing.Size(53, 12);
            this.lklbGongwen.TabIndex = 30;
            this.lklbGongwen.TabStop = true;
            this.lklbGongwen.Text = "异常信息";
            this.lklbGongwen.Visible = false;
            // 
            // lklbFont
            // 
            this.lklbFont.AutoSize = true;
            this.lklbFont.Location = new System.Drawing.Point(328, 137);
            this.lklbFont.Name = "lklbFont";
            this.lklbFont.Size = new System.Drawing.Size(53, 12);
            this.lklbFont.TabIndex = 31;
            this.lklbFont.TabStop = true;
            this.lklbFont.Text = "异常信息";
            this.lklbFont.Visible = false;
            // 
            // progressBar
            // 
            this.progressBar.BackColor = System.Drawing.SystemColors.Window;
            this.progressBar.Location = new System.Drawing.Point(48, 340);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(481, 23);
            this.progressBar.TabIndex = 32;
            // 
            // lklbBrowser
            // 
            this.lklbBrowser.AutoSize = true;
            this.lklbBrowser.Location = new System.Drawing.Point(328, 177);
            this.lklbBrowser.Name = "lklbBrowser";
            this.lklbBrowser.Size = new System.Drawing.Size(53, 12);
            this.lklbBrowser.TabIndex = 33;
            this.lklbBrowser.TabStop = true;
            this.lklbBrowser.Text = "异常信息";
            this.lklbBrowser.Visible = false;
            // 
            // mainNotifyIcon
            // 
            this.mainNotifyIcon.ContextMenuStrip = this.mainNotifyContextMenuStrip;
            this.mainNotifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("mainNotifyIcon.Icon")));
            this.mainNotifyIcon.Text = "ARP环境修复";
            this.mainNotifyIcon.Visible = true;
            this.mainNotifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.mainNotifyIcon_MouseDoubleClick);
            // 
            // mainNotifyContextMenuStrip
            // 
            this.mainNotifyContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.退出ToolStripMenuItem1});
            this.mainNotifyContextMenuStrip.Name = "mainNotifyContextMenuStrip";
            this.mainNotifyContextMenuStrip.Size = new System.Drawing.Size(101, 26);
            // 
            // 退出ToolStripMenuItem1
            // 
            this.退出ToolStripMenuItem1.Name = "退出ToolStripMenuItem1";
            this.退出ToolStripMenuItem1.Size = new System.Drawing.Size(100, 22);
            this.退出ToolStripMenuItem1.Text = "退出";
            this.退出ToolStripMenuItem1.Click += new System.EventHandler(this.exitToolStripMenuItem1_Click);
            // 
            // ARP
            // 
            this.ARP.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.退出ToolStripMenuItem});
            this.ARP.Name = "ARP";
            this.ARP.Size = new System.Drawing.Size(101, 26);
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.退出ToolStripMenuItem.Text = "退出";
            // 
            // btCheck
            // 
            this.btCheck.Location = new System.Drawing.Point(176, 387);
            this.btCheck.Name = "btCheck";
            this.btCheck.Size = new System.Drawing.Size(75, 23);
            this.btCheck.TabIndex = 34;
            this.btCheck.Text = "再次修复";
            this.btCheck.UseVisualStyleBackColor = true;
            this.btCheck.Click += new System.EventHandler(this.btCheck_Click);
            // 
            // chkBoxIsStart
            // 
            this.chkBoxIsStart.AutoSize = true;
            this.chkBoxIsStart.Location = new System.Drawing.Point(392, 394);
            this.chkBoxIsStart.Name = "chkBoxIsStart";
            this.chkBoxIsStart.Size = new System.Drawing.Size(96, 16);
            this.chkBoxIsStart.TabIndex = 35;
            this.chkBoxIsStart.Text = "是否开机启动";
            this.chkBoxIsStart.UseVisualStyleBackColor = true;
            this.chkBoxIsStart.Visible = false;
            this.chkBoxIsStart.CheckedChanged += new System.EventHandler(this.chkBoxIsStart_CheckedChanged);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(288, 387);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 36;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lb_OS
            // 
            this.lb_OS.AutoSize = true;
            this.lb_OS.BackColor = System.Drawing.Color.Transparent;
            this.lb_OS.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lb_OS.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lb_OS.Location = new System.Drawing.Point(178, -15);
            this.lb_OS.Name = "lb_OS";
            this.lb_OS.Size = new System.Drawing.Size(60, 20);
            this.lb_OS.TabIndex = 20;
            this.lb_OS.Text = "待检测...";
            this.lb_OS.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label1.Location = new System.Drawing.Point(93, -15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 20);
            this.label1.TabIndex = 14;
            this.label1.Text = "操作系统：";
            this.label1.Visible = false;
            // 
            // pan_Icon1
            // 
            this.pan_Icon1.BackColor = System.Drawing.SystemColors.Window;
            this.pan_Icon1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pan_Icon1.Location = new System.Drawing.Point(48, -16);
            this.pan_Icon1.Name = "pan_Icon1";
            this.pan_Icon1.Size = new System.Drawing.Size(21, 21);
            this.pan_Icon1.TabIndex = 9;
            this.pan_Icon1.Visible = false;
            // 
            // CheckForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(576, 432);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.chkBoxIsStart);
            this.Controls.Add(this.btCheck);
            this.Controls.Add(this.lklbBrowser);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.lklbFont);
            this.Controls.Add(this.lklbGongwen);
            this.Controls.Add(this.link_FAQ);
            this.Controls.Add(this.lb_Tips);
            this.Controls.Add(this.link_Download);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lb_BrowserSettings);
            this.Controls.Add(this.lb_FontSetting);
            this.Controls.Add(this.lb_OfficeCtrl);
            this.Controls.Add(this.lb_Browser);
            this.Controls.Add(this.lb_OS);
            this.Controls.Add(this.lb_BrowserTip);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pan_Icon4);
            this.Controls.Add(this.pan_Icon5);
            this.Controls.Add(this.pan_Icon3);
            this.Controls.Add(this.pan_Icon2);
            this.Controls.Add(this.pan_Icon1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CheckForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ARP环境修复";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CheckForm_FormClosing);
            this.Load += new System.EventHandler(this.CheckForm_Load);
            this.mainNotifyContextMenuStrip.ResumeLayout(false);
            this.ARP.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pan_Icon2;
        private System.Windows.Forms.Panel pan_Icon3;
        private System.Windows.Forms.Panel pan_Icon5;
        private System.Windows.Forms.Panel pan_Icon4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lb_BrowserTip;
        private System.Windows.Forms.Label lb_Browser;
        private System.Windows.Forms.Label lb_OfficeCtrl;
        private System.Windows.Forms.Label lb_FontSetting;
        private System.Windows.Forms.Label lb_BrowserSettings;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.LinkLabel link_Download;
        private System.Windows.Forms.Label lb_Tips;
        private System.Windows.Forms.LinkLabel link_FAQ;
        private System.Windows.Forms.LinkLabel lklbGongwen;
        private System.Windows.Forms.LinkLabel lklbFont;
        private System.Windows.Forms.ToolTip toolTipGongwen;
        private System.Windows.Forms.ToolTip toolTipFont;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.LinkLabel lklbBrowser;
        private System.Windows.Forms.ToolTip toolTipBrowser;
        private System.Windows.Forms.NotifyIcon mainNotifyIcon;
        private System.Windows.Forms.ContextMenuStrip ARP;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip mainNotifyContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem1;
        private System.Windows.Forms.Button btCheck;
        private System.Windows.Forms.CheckBox chkBoxIsStart;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lb_OS;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pan_Icon1;

    }
}
