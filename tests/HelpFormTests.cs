using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZensaZa.App;

namespace ZensaZa.Tests
{
    public class HelpFormTests
    {
        [Fact]
        public void HelpFormShowsTheIdsTextAndFitsItsLines()
        {
            string rtf = ZensaZa.App.Properties.Resources.ResourceManager.GetString("hlp_MainTopic");
            using (var form = new HelpForm(rtf, "hlp_MainTopic"))
            {
                var text = form.Controls.OfType<RichTextBox>().Single();
                var close = form.Controls.OfType<Button>().Single();
                Assert.StartsWith("ZensaZa", text.Text);
                int lines = text.GetLineFromCharIndex(text.TextLength) + 2;
                Assert.InRange(text.Height, lines * 10, lines * 30);
                Assert.True(text.Height < 424);
                // The topic wraps to six lines or more at this width, all of which must show.
                Assert.True(text.Height > 6 * text.Font.Height, text.Height.ToString());
                // The buttons below move up by as much as the text box shrank.
                Assert.InRange(close.Top, text.Bottom, text.Bottom + 30);
            }
        }
    }
}
