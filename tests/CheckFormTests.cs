using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ARPCheck.Tests
{
    public class CheckFormTests
    {
        static readonly string[] Tips =
        {
            "温馨提示：环境设置完毕，请您重启浏览器。",
            "温馨提示：ARP环境检测与设置完毕，请您根据提示正确设置您的计算机。",
            "温馨提示：未能成功设置ARP环境，请您联系支持人员，电话：55501234。",
        };

        static T Field<T>(CheckForm form, string name)
        {
            return (T)typeof(CheckForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        [Fact]
        public void ShownFormRunsTheWholeCheck()
        {
            using (var form = new CheckForm())
            {
                form.Show();
                Application.DoEvents();
                Assert.Equal(100, Field<ProgressBar>(form, "progressBar").Value);
                Assert.Contains(Field<Label>(form, "lb_Tips").Text, Tips);
            }
        }
    }
}
