// Stand-in for the ArtOfTest.WebAii framework: the browser only loads a page by URL and parses it
// with HtmlAgilityPack; element finding is done for real on that DOM.
using System.Collections.Generic;
using System.Linq;
using HtmlAgilityPack;
using ArtOfTest.WebAii.Controls.HtmlControls;
using ArtOfTest.WebAii.ObjectModel;

namespace ArtOfTest.WebAii.Core
{
    public class Manager
    {
        public static Manager Current { get; private set; }

        public Manager()
        {
            Current = this;
        }

        public Browser ActiveBrowser { get; private set; }

        public void LaunchNewBrowser()
        {
            ActiveBrowser = new Browser();
        }
    }

    public class Browser
    {
        /// <summary>
        /// Searches the page loaded last.
        /// </summary>
        public Find Find { get; private set; }

        // file:// or http://
        public void NavigateTo(string url)
        {
            HtmlDocument document = new HtmlDocument();
            using (System.Net.WebClient client = new System.Net.WebClient())
            {
                client.Encoding = System.Text.Encoding.UTF8;
                document.LoadHtml(client.DownloadString(url));
            }
            Find = new Find(document.DocumentNode);
        }
    }

    /// <summary>
    /// A clause is name=value; "~" before the value means contains, else the whole value must be
    /// equal. "|" chains: the first match of the clauses before it is searched by those after it.
    /// </summary>
    public class HtmlFindExpression
    {
        internal readonly string[] _clauses;

        public HtmlFindExpression(params string[] clauses)
        {
            _clauses = clauses;
        }
    }

    public class Find
    {
        private HtmlNode _root;

        internal Find(HtmlNode root)
        {
            _root = root;
        }

        public IList<Element> AllByAttributes(params string[] clauses)
        {
            return Search(clauses).Select(node => new Element(node)).ToList();
        }

        /// <summary>
        /// First match, or null.
        /// </summary>
        public Element ByExpression(HtmlFindExpression expression)
        {
            return Search(expression._clauses).Select(node => new Element(node)).FirstOrDefault();
        }

        private IEnumerable<HtmlNode> Search(string[] clauses)
        {
            HtmlNode scope = _root;
            int start = 0;
            for (int bar; (bar = System.Array.IndexOf(clauses, "|", start)) >= 0; start = bar + 1)
            {
                scope = Matches(scope, clauses.Skip(start).Take(bar - start)).FirstOrDefault();
                if (scope == null)
                {
                    return Enumerable.Empty<HtmlNode>();
                }
            }
            return Matches(scope, clauses.Skip(start));
        }

        private static IEnumerable<HtmlNode> Matches(HtmlNode scope, IEnumerable<string> clauses)
        {
            // tagindex counts the elements of each tag within the scope, from 0
            Dictionary<string, int> counts = new Dictionary<string, int>();
            foreach (HtmlNode node in scope.Descendants().Where(n => n.NodeType == HtmlNodeType.Element))
            {
                int index;
                counts.TryGetValue(node.Name, out index);
                counts[node.Name] = index + 1;
                if (clauses.All(clause => Meets(node, index, clause)))
                {
                    yield return node;
                }
            }
        }

        private static bool Meets(HtmlNode node, int index, string clause)
        {
            string name = clause.Substring(0, clause.IndexOf('='));
            string value = clause.Substring(name.Length + 1);
            string actual;
            if (name == "tagindex")
            {
                actual = node.Name + ":" + index;
            }
            else if (name == "tagname")
            {
                actual = node.Name;
            }
            else if (name == "TextContent")
            {
                actual = TextOf(node);
            }
            else
            {
                actual = node.GetAttributeValue(name, null);
            }
            if (actual == null)
            {
                return false;
            }
            return value.StartsWith("~") ? actual.Contains(value.Substring(1)) : actual == value;
        }

        // The element's text, its descendants' included.
        internal static string TextOf(HtmlNode node)
        {
            return HtmlEntity.DeEntitize(node.InnerText);
        }
    }
}

namespace ArtOfTest.WebAii.ObjectModel
{
    public class Element
    {
        internal readonly HtmlNode _node;

        internal Element(HtmlNode node)
        {
            _node = node;
        }

        /// <summary>
        /// The control T over this element.
        /// </summary>
        public T As<T>() where T : HtmlControl, new()
        {
            T control = new T();
            control._element = this;
            return control;
        }
    }
}
