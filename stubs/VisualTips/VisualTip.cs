// Stand-in for Skybound VisualTips: a plain tip that holds its text. The program only creates one.
namespace Skybound.VisualTips
{
    public class VisualTip
    {
        public VisualTip(string text)
        {
            Text = text;
        }

        public string Text { get; set; }
    }
}
