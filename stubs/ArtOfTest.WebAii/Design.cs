// Stand-in for the ArtOfTest.WebAii framework: the test base class, its attribute and Assert.
using ArtOfTest.WebAii.Core;

namespace ArtOfTest.WebAii.Design
{
    public class BaseWebAiiTest
    {
        /// <summary>
        /// The active browser's Find at the moment it is read.
        /// </summary>
        public Find Find
        {
            get { return Manager.Current.ActiveBrowser.Find; }
        }
    }

    [System.AttributeUsage(System.AttributeTargets.Method)]
    public class CodedStepAttribute : System.Attribute
    {
        public CodedStepAttribute(string description)
        {
            Description = description;
        }

        public string Description { get; private set; }
    }
}

namespace ArtOfTest.Common.UnitTesting
{
    public static class Assert
    {
        public static void IsTrue(bool condition, string message)
        {
            if (!condition)
            {
                throw new System.Exception(message);
            }
        }
    }
}

// Named by the using lines in src/; nothing in them is called.
namespace ArtOfTest.WebAii.Silverlight { internal class Unused { } }
namespace ArtOfTest.WebAii.Silverlight.UI { internal class Unused { } }
namespace ArtOfTest.WebAii.Controls.Xaml { internal class Unused { } }
namespace ArtOfTest.WebAii.Controls.Xaml.Media { internal class Unused { } }
namespace ArtOfTest.WebAii.Designers { internal class Unused { } }
namespace ArtOfTest.WebAii.Design.Execution { internal class Unused { } }
