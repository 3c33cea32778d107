// Stand-in for the HTML renderer's HtmlPanel, which is not served by the package registry; an
// HTML renderer is not rebuilt here. A scrollable panel that shows the page it is given as plain
// text: tags are left out, paragraphs and <br /> break lines, and entities are decoded. Only the
// members the program uses are here.
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace HtmlRenderer
{
    public class HtmlPanel : Panel
    {
        private Label _page = new Label();
        private string _html = "";

        public bool AvoidGeometryAntialias { get; set; }
        public bool AvoidImagesLateLoading { get; set; }
        public string BaseStylesheet { get; set; }

        public HtmlPanel()
        {
            _page.AutoSize = true;
            _page.UseMnemonic = false;
            Controls.Add(_page);
        }

        /// <summary>
        /// The page, as HTML.
        /// </summary>
        public override string Text
        {
            get { return _html; }
            set
            {
                _html = value ?? "";
                string text = Regex.Replace(_html, @"<title>.*?</title>", "", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                text = Regex.Replace(text, @"[\r\n]+", "");
                text = Regex.Replace(text, @"<br\s*/?>|</p>", "\n", RegexOptions.IgnoreCase);
                text = Regex.Replace(text, @"<[^>]*>", "");
                _page.Text = WebUtility.HtmlDecode(text).Replace("\n", "\r\n");
            }
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            _page.MaximumSize = new System.Drawing.Size(ClientSize.Width, 0);
        }
    }
}
