/*
 * Drives CheckForm end to end: each test shows the form, lets the work it does on showing finish,
 * then reads its private controls through reflection and compares them with the registry, files
 * and tray behaviour. ShowChecked is the shared entry point, and its timer closes any modal dialog
 * raised along the way so no test blocks. Field and CompatibilityViewList reach private members by
 * name, so renaming a CheckForm field or GetDomains breaks these tests at run time, not at compile
 * time.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace ARPCheck.Tests
{
    // Runs inside the stand-in Windows host (stubs/host --fresh), one test at a time: each test puts back
    // what it changes in the PC's state.
    public class CheckFormTests
    {
        /// <summary>
        /// Expected lb_Tips texts for full success, for browser advice and for failure.
        /// </summary>
        const string Success = "温馨提示：环境设置完毕，请您重启浏览器。";
        const string BrowserAdvice = "温馨提示：ARP环境检测与设置完毕，请您根据提示正确设置您的计算机。";
        const string Failure = "温馨提示：未能成功设置ARP环境，请您联系支持人员，电话：55501234。";
        const string StartMenuInternet = @"Software\Clients\StartMenuInternet";
        const string IECommand = StartMenuInternet + @"\IEXPLORE.EXE\shell\open\command";
        const string InternetSettings = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings";
        const string ClearableListData = @"Software\Microsoft\Internet Explorer\BrowserEmulation\ClearableListData";
        /// <summary>
        /// Folder beside the executable that holds the files the form checks; the ips file in it
        /// lists one address per line.
        /// </summary>
        static readonly string Gongwen = Path.Combine(Application.StartupPath, "gongwen");

        static CheckForm ShowChecked()
        {
            var form = new CheckForm();
            // A WinForms Timer ticks only while a message loop pumps, which a modal dialog's own
            // loop does. Each tick closes every modal form open at that moment, so message boxes
            // shown by the form return. The timer is disposed with the form, so it stops ticking.
            var closeBoxes = new Timer { Interval = 1000, Enabled = true };
            closeBoxes.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(box => box.Modal).ToList().ForEach(box => box.Close());
            form.Disposed += (sender, e) => closeBoxes.Dispose();
            form.Show();
            // Processes the queued messages once, so work the form posts while showing runs before
            // the caller asserts.
            Application.DoEvents();
            return form;
        }

        static T Field<T>(CheckForm form, string name)
        {
            // If no private instance field has this name, GetField gives null and GetValue throws
            // NullReferenceException. A wrong T throws InvalidCastException.
            return (T)typeof(CheckForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        static string[] CompatibilityViewList(CheckForm form)
        {
            // Type.EmptyTypes selects the parameterless GetDomains, so extra overloads cannot make
            // the lookup ambiguous.
            var getDomains = typeof(CheckForm).GetMethod("GetDomains", BindingFlags.Instance | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            return (string[])getDomains.Invoke(form, null);
        }

        static void SetDefault(RegistryKey root, string path, string value)
        {
            using (var key = root.OpenSubKey(path, true))
            {
                // The name "" addresses the key's unnamed default value. A missing key makes
                // OpenSubKey return null, which throws here.
                key.SetValue("", value);
            }
        }

        static string[] Ips()
        {
            return File.ReadAllLines(Path.Combine(Gongwen, "ips"));
        }

        [Fact]
        public void ShownFormSetsUpEveryRow()
        {
            using (var form = ShowChecked())
            {
                Assert.Equal(100, Field<ProgressBar>(form, "progressBar").Value);
                Assert.Equal(Success, Field<Label>(form, "lb_Tips").Text);
                Assert.Equal("Internet Explorer(64位)", Field<Label>(form, "lb_Browser").Text);
                foreach (var row in new[] { "lb_OfficeCtrl", "lb_BrowserSettings", "lb_FontSetting" })
                    Assert.Equal("设置成功", Field<Label>(form, row).Text);

                // Pairs of range key name and expected :Range value, read two at a time: with i =
                // 2 the loop checks that ZoneMap\Ranges\ARP1 holds 172.31.222.23.
                var ranges = new[] { "ARP02", "172.31.*.*", "ARP1", "172.31.222.23", "ARP2", "172.31.222.22" };
                for (int i = 0; i < ranges.Length; i += 2)
                    Assert.Equal(ranges[i + 1], Registry.GetValue(@"HKEY_CURRENT_USER\" + InternetSettings + @"\ZoneMap\Ranges\" + ranges[i], ":Range", null));
                // Pairs of domain key path and protocol value name. Each value must be the number
                // 2, the zone whose settings under Zones\2 are checked below.
                var domains = new[] { @"portal.example\sso", "https", @"portal.example\vpn", "https", @"office.example\*", "http" };
                for (int i = 0; i < domains.Length; i += 2)
                    Assert.Equal(2, Registry.GetValue(@"HKEY_CURRENT_USER\" + InternetSettings + @"\ZoneMap\Domains\" + domains[i], domains[i + 1], null));
                // ARP01 must be absent: only ARP02, ARP1 and ARP2 should exist.
                Assert.Null(Registry.CurrentUser.OpenSubKey(InternetSettings + @"\ZoneMap\Ranges\ARP01"));
                using (var zone = Registry.CurrentUser.OpenSubKey(InternetSettings + @"\Zones\2"))
                {
                    // Each listed action must read exactly 0 and the two after the loop exactly 3.
                    // A missing value comes back null and fails.
                    foreach (var name in new[] { "2201", "1405", "1201", "1004", "1001", "1200", "120B", "1209", "1208" })
                        Assert.Equal(0, zone.GetValue(name));
                    Assert.Equal(3, zone.GetValue("1809"));
                    Assert.Equal(3, zone.GetValue("1409"));
                }
                // Read back through the form's own GetDomains, so this checks what the form parses
                // from the stored list.
                var list = CompatibilityViewList(form);
                Assert.Contains("172.31.222.23", list);
                Assert.All(Ips(), ip => Assert.Contains(ip, list));
                Assert.True(File.Exists(Environment.GetEnvironmentVariable("WINDIR") + "/Fonts/方正小标宋简体.ttf"));
            }
        }

        [Fact]
        public void DefaultBrowserDecidesTheBrowserRow()
        {
            try
            {
                // Points the per-user default browser at Firefox. The row must then show the name
                // taken from that command and mark it unsupported.
                SetDefault(Registry.CurrentUser, StartMenuInternet, "\"C:\\Program Files\\Mozilla Firefox\\firefox.exe\" -osint -url \"%1\"");
                using (var form = ShowChecked())
                {
                    Assert.Equal("firefox", Field<Label>(form, "lb_Browser").Text);
                    Assert.Equal("NO", Field<Panel>(form, "pan_Icon2").Tag);
                    Assert.Equal("不支持以上浏览器，建议您使用Internet Explorer 32位浏览器。", Field<Label>(form, "lb_BrowserTip").Text);
                    Assert.Equal(BrowserAdvice, Field<Label>(form, "lb_Tips").Text);
                }

                // Back to IE, with the machine-wide open command under Program Files (x86), which
                // the form must report as 32-bit IE and accept.
                SetDefault(Registry.CurrentUser, StartMenuInternet, "IEXPLORE.EXE");
                SetDefault(Registry.LocalMachine, IECommand, "\"C:\\Program Files (x86)\\Internet Explorer\\iexplore.exe\"");
                using (var form = ShowChecked())
                {
                    Assert.Equal("Internet Explorer(32位)", Field<Label>(form, "lb_Browser").Text);
                    Assert.Equal("OK", Field<Panel>(form, "pan_Icon2").Tag);
                }
            }
            finally
            {
                // Puts back the 64-bit IE setup the other tests expect, even when an assertion
                // above failed.
                SetDefault(Registry.CurrentUser, StartMenuInternet, "IEXPLORE.EXE");
                SetDefault(Registry.LocalMachine, IECommand, "\"C:\\Program Files\\Internet Explorer\\iexplore.exe\"");
            }
        }

        [Fact]
        public void MissingGongwenFileFailsTheControlRowUntilRecheckFindsIt()
        {
            string file = Path.Combine(Gongwen, "StampPubCom.dll");
            // Renaming hides the file but keeps it, so it can be moved back unchanged.
            File.Move(file, file + ".away");
            try
            {
                using (var form = ShowChecked())
                {
                    Assert.Equal("设置失败", Field<Label>(form, "lb_OfficeCtrl").Text);
                    var link = Field<LinkLabel>(form, "lklbGongwen");
                    Assert.True(link.Visible);
                    Assert.Contains(Application.StartupPath + "\\gongwen\\StampPubCom.dll", Field<ToolTip>(form, "toolTipGongwen").GetToolTip(link));
                    Assert.Equal(Failure, Field<Label>(form, "lb_Tips").Text);
                    Assert.True(Field<LinkLabel>(form, "link_FAQ").Visible);

                    // The file comes back before btCheck is pressed, so the recheck on the same
                    // form must turn the row and the tip back to success.
                    File.Move(file + ".away", file);
                    Field<Button>(form, "btCheck").PerformClick();
                    Assert.Equal("设置成功", Field<Label>(form, "lb_OfficeCtrl").Text);
                    Assert.Equal(Success, Field<Label>(form, "lb_Tips").Text);
                }
            }
            finally
            {
                // Moves the file back only when the restore inside the test was never reached.
                if (!File.Exists(file))
                    File.Move(file + ".away", file);
            }
        }

        [Fact]
        public void CompatibilityViewListKeepsItsSitesOnceEach()
        {
            // Starts with no stored list; false keeps DeleteSubKeyTree from throwing when the key
            // is already absent.
            Registry.CurrentUser.DeleteSubKeyTree(ClearableListData, false);
            // Showing two forms runs the setup twice, and the second run must not add the sites
            // again.
            using (var first = ShowChecked())
            using (var second = ShowChecked())
            {
                var written = new[] { "172.31.222.23" }.Concat(Ips());
                Assert.Equal(written, CompatibilityViewList(second));
            }
        }

        [Fact]
        public void CloseButtonAndWindowCloseHideToTheTray()
        {
            using (var form = ShowChecked())
            {
                // btnClose hides the form rather than closing it, so the same form can still be
                // shown afterwards.
                Field<Button>(form, "btnClose").PerformClick();
                Assert.False(form.Visible);

                form.Show();
                // A normal close must also only hide the form. IsDisposed being false shows the
                // close was cancelled rather than completed.
                form.Close();
                Application.DoEvents();
                Assert.False(form.Visible);
                Assert.False(form.IsDisposed);
            }
        }

        [Fact]
        public void TrayIconDoubleClickTogglesTheWindow()
        {
            using (var form = ShowChecked())
            {
                var trayIcon = Field<NotifyIcon>(form, "mainNotifyIcon");
                // NotifyIcon has no public way to raise a double-click, so its protected
                // OnMouseDoubleClick is invoked directly.
                var onMouseDoubleClick = typeof(NotifyIcon).GetMethod("OnMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic);
                var doubleClick = new object[] { new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0) };

                // The first double-click hides the visible form. The second shows it again, and it
                // must come back in the Normal state.
                onMouseDoubleClick.Invoke(trayIcon, doubleClick);
                Assert.False(form.Visible);
                onMouseDoubleClick.Invoke(trayIcon, doubleClick);
                Assert.True(form.Visible);
                Assert.Equal(FormWindowState.Normal, form.WindowState);
            }
        }

        [Fact]
        public void StartAtBootWritesAndRemovesTheRunEntry()
        {
            using (var form = ShowChecked())
            using (var run = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run"))
            {
                var startAtBoot = Field<CheckBox>(form, "chkBoxIsStart");
                // Setting Checked raises CheckedChanged at once, so the Run key already reflects
                // it on the next line.
                startAtBoot.Checked = true;
                // Compares value data, not value names, so the name the form gives its entry does
                // not matter.
                Assert.Contains(Application.ExecutablePath, run.GetValueNames().Select(name => run.GetValue(name)));
                startAtBoot.Checked = false;
                Assert.DoesNotContain(Application.ExecutablePath, run.GetValueNames().Select(name => run.GetValue(name)));
            }
        }

        [Fact]
        public void CheckIWebFindsARegisteredHandWriteCtrl()
        {
            // Never shown, so CheckIWeb runs on its own without the work the form does on showing.
            using (var form = new CheckForm())
            {
                Assert.False(form.CheckIWeb());
                foreach (var root in new[] { Registry.CurrentUser, Registry.LocalMachine })
                {
                    // Registering the class under either HKCU or HKLM alone must be enough; each
                    // key is deleted before the next root is tried.
                    root.CreateSubKey(@"Software\Classes\iWebOffice2009.HandWriteCtrl").Close();
                    Assert.True(form.CheckIWeb());
                    root.DeleteSubKey(@"Software\Classes\iWebOffice2009.HandWriteCtrl");
                }
            }
        }
    }
}
