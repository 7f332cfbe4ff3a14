// Stand-in for the ArtOfTest.WebAii framework: the HTML controls and the page base class.
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.ObjectModel;

namespace ArtOfTest.WebAii.Controls.HtmlControls
{
    public class HtmlControl
    {
        internal Element _element;

        /// <summary>
        /// Searches only inside this control's element.
        /// </summary>
        public Find Find
        {
            get { return new Find(_element._node); }
        }

        /// <summary>
        /// The element's text, its descendants' included.
        /// </summary>
        public string TextContent
        {
            get { return Find.TextOf(_element._node); }
        }
    }

    public class HtmlDiv : HtmlControl { }
    public class HtmlAnchor : HtmlControl { }
    public class HtmlInputText : HtmlControl { }
    public class HtmlInputSubmit : HtmlControl { }
}

namespace ArtOfTest.WebAii.TestTemplates
{
    public class HtmlPage
    {
        private Find _find;

        public HtmlPage(string url, Find find)
        {
            _find = find;
        }

        /// <summary>
        /// The control, or null when nothing matches.
        /// </summary>
        public T Get<T>(params string[] clauses) where T : Controls.HtmlControls.HtmlControl, new()
        {
            Element element = _find.ByExpression(new HtmlFindExpression(clauses));
            return element == null ? null : element.As<T>();
        }
    }
}
