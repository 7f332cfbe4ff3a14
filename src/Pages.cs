using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.Silverlight;
using ArtOfTest.WebAii.Silverlight.UI;
using ArtOfTest.WebAii.ObjectModel;
using ArtOfTest.WebAii.TestTemplates;
namespace GlobalLandingPage
{
    /// <summary>
    /// Entry point to the page objects; every page is built against the browser active at the
    /// moment its property is read.
    /// </summary>
    public class Pages
    {
        private Manager _manager;

        public Pages(Manager manager) 
        {
            _manager = manager; 
        }
        
        
        /// <summary>
        /// A fresh page object per access means its Find is always the current ActiveBrowser's, so
        /// it stays valid after a browser switch.
        /// </summary>
        public FendeTroPage FendeTro
        {
            // Find Elements
            get 
            { 
                // return a new instance of the page every time the property is accessed !
                return new FendeTroPage(@"http://www.funds.example/", _manager.ActiveBrowser.Find); 
            } 
        }
        
        /// <summary>
        /// Disclaimer page reached through a forward URL; the target details path is part of the
        /// query string and must match the fund tested.
        /// </summary>
        public FendeTro0Page FendeTro0
        {
            // Find Elements
            get 
            { 
                // return a new instance of the page every time the property is accessed !
                return new FendeTro0Page(@"http://www.funds.example/ENG/Disclaimer/fundslu-Institutional?forwardurl=~/ENG/Details/LU0228581574", _manager.ActiveBrowser.Find); 
            } 
        }
        /// <summary>
        /// Summary description for FendeTroPage
        /// </summary>
        public class FendeTroPage : HtmlPage
        {
            public FendeTroPage(string url, ArtOfTest.WebAii.Core.Find find) : base(url, find) 
            {
            }
            /// <summary>
            /// Returns new expression objects on each read, so a Reset on one instance does not
            /// carry over to the next access or to the property getters.
            /// </summary>
            public ExpressionDefinitions Expressions
            {
                get
                {
                    return new ExpressionDefinitions();
                }
            }
            
            /// <summary>
            /// Text before "|" locates the container div, the part after it the element within it;
            /// "~" means partial match, so class, id or text only has to contain the value.
            /// </summary>
            public ArtOfTest.WebAii.Controls.HtmlControls.HtmlAnchor ISINSearchLink
            {
                // Find Elements
                get 
                { 
                    // First anchor inside the global-search div, and it must also contain the text
                    // ISIN.
                    return Get<ArtOfTest.WebAii.Controls.HtmlControls.HtmlAnchor>("tagname=div", "class=~global-search", "|", "tagindex=a:0", "TextContent=~ISIN"); 
                } 
            }
            
            public ArtOfTest.WebAii.Controls.HtmlControls.HtmlAnchor IAmAnLink
            {
                // Find Elements
                get 
                { 
                    // First anchor in the investor form, required to carry the
                    // button-institutional class.
                    return Get<ArtOfTest.WebAii.Controls.HtmlControls.HtmlAnchor>("tagname=div", "id=~_InvestorForm", "|", "tagindex=a:0", "class=~button-institutional"); 
                } 
            }
            
            public ArtOfTest.WebAii.Controls.HtmlControls.HtmlInputText IsinSearchText
            {
                // Find Elements
                get 
                { 
                    // First input in the ISIN search form; its id must contain _IsinSearch.
                    return Get<ArtOfTest.WebAii.Controls.HtmlControls.HtmlInputText>("tagname=div", "id=~_IsinSearchForm", "|", "tagindex=input:0", "id=~_IsinSearch"); 
                } 
            }
            
            public ArtOfTest.WebAii.Controls.HtmlControls.HtmlInputSubmit Submit
            {
                // Find Elements
                get 
                { 
                    // Second input of the form, whose id is matched without a leading underscore
                    // unlike IsinSearchText; index 1 depends on the text box staying first.
                    return Get<ArtOfTest.WebAii.Controls.HtmlControls.HtmlInputSubmit>("tagname=div", "id=~IsinSearchForm", "|", "tagindex=input:1", "class=~button-search"); 
                } 
            }
            
            /// <summary>
            /// This class contains all the find expressions for the html controls below
            /// This is helpful if you wish to change any of the expressions at runtime
            /// Example:
            /// <code>
            /// // Get the default expression for the mail link
            /// HtmlFindExpression blogTitle = Expressions.MailLink;
            /// 
            /// // Reset the find expression IF needed ... 
            /// blogTitle.Reset("UniqueId=78654");
            /// 
            /// // Get the actual control using the new find expression
            /// HtmlControl mailLink = Get&lt;HtmlControl&gt;(blogTitle);
            /// 
            /// </code>
            /// </summary>
            public class ExpressionDefinitions
            {
                /// <summary>
                /// Each expression repeats its property getter; the two must be edited together to
                /// stay in step.
                /// </summary>
                public HtmlFindExpression ISINSearchLink = new HtmlFindExpression("tagname=div", "class=~global-search", "|", "tagindex=a:0", "TextContent=~ISIN");
                public HtmlFindExpression IAmAnLink = new HtmlFindExpression("tagname=div", "id=~_InvestorForm", "|", "tagindex=a:0", "class=~button-institutional");
                public HtmlFindExpression IsinSearchText = new HtmlFindExpression("tagname=div", "id=~_IsinSearchForm", "|", "tagindex=input:0", "id=~_IsinSearch");
                public HtmlFindExpression Submit = new HtmlFindExpression("tagname=div", "id=~IsinSearchForm", "|", "tagindex=input:1", "class=~button-search");
            }
         }
        
        /// <summary>
        /// Summary description for FendeTro0Page
        /// </summary>
        public class FendeTro0Page : HtmlPage
        {
            public FendeTro0Page(string url, ArtOfTest.WebAii.Core.Find find) : base(url, find) 
            {
            }
            public ExpressionDefinitions Expressions
            {
                get
                {
                    // New instance each read, so a changed expression lasts only while the caller
                    // holds it.
                    return new ExpressionDefinitions();
                }
            }
            
            public ArtOfTest.WebAii.Controls.HtmlControls.HtmlDiv ContentDisclaimer
            {
                // Find Elements
                get 
                { 
                    // content_disclaimer div nested inside the disclaimer_box_panel div; both
                    // class checks are partial matches.
                    return Get<ArtOfTest.WebAii.Controls.HtmlControls.HtmlDiv>("tagname=div", "class=~disclaimer_box_panel", "|", "tagname=div", "class=~content_disclaimer"); 
                } 
            }
            
            /// <summary>
            /// This class contains all the find expressions for the html controls below
            /// This is helpful if you wish to change any of the expressions at runtime
            /// Example:
            /// <code>
            /// // Get the default expression for the mail link
            /// HtmlFindExpression blogTitle = Expressions.MailLink;
            /// 
            /// // Reset the find expression IF needed ... 
            /// blogTitle.Reset("UniqueId=78654");
            /// 
            /// // Get the actual control using the new find expression
            /// HtmlControl mailLink = Get&lt;HtmlControl&gt;(blogTitle);
            /// 
            /// </code>
            /// </summary>
            public class ExpressionDefinitions
            {
                public HtmlFindExpression ContentDisclaimer = new HtmlFindExpression("tagname=div", "class=~disclaimer_box_panel", "|", "tagname=div", "class=~content_disclaimer");
            }
         }
    }
}
