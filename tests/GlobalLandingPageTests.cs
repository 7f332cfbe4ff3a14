/*
 * Checks GlobalLandingPage's coded steps and page controls against pages under site and against
 * inline HTML. Each test calls Open, which makes a new Manager and browser and loads the page.
 * Most tests then run one step through Failure, which turns any thrown exception into its message,
 * so the expected assertion text can be compared and null means the step passed. Each Open
 * replaces the static Manager.Current, which is why tests run one at a time.
 */
using System;
using System.IO;
using System.Linq;
using ArtOfTest.WebAii.Core;
using Xunit;

// Manager.Current is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GlobalLandingPage
{
    public class GlobalLandingPageTests
    {
        // Drives the browser to a page of stubs/site, or to inline HTML, as a test runner does.
        private static GlobalLandingPage Open(string page)
        {
            string path;
            if (page.StartsWith("<"))
            {
                path = Path.GetTempFileName();
                File.WriteAllText(path, page);
            }
            else
            {
                path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "site", page);
            }
            // The new Manager replaces Manager.Current, so anything reading the active browser
            // through it sees this page and not an earlier test's.
            Manager manager = new Manager();
            manager.LaunchNewBrowser();
            manager.ActiveBrowser.NavigateTo(new Uri(path).AbsoluteUri);
            if (page.StartsWith("<"))
            {
                // Deleting is harmless here because NavigateTo has already downloaded and parsed
                // the file.
                File.Delete(path);
            }
            return new GlobalLandingPage();
        }

        // The step's assert message, or null when it passes.
        private static string Failure(Action step)
        {
            try
            {
                step();
                return null;
            }
            catch (Exception e)
            {
                // Any exception counts, so a step that crashes also yields a message instead of
                // failing the test outright.
                return e.Message;
            }
        }

        [Fact]
        public void CountryBoxStepPassesOnTheSite()
        {
            Assert.Null(Failure(Open("index.html").GlobalLandingPage_Check_country_box_CodedStep));
        }

        // Each number is a country_box holding that many country_container divs; "wide" is a box
        // whose class holds more than country_box.
        [Theory]
        [InlineData("10 1 0 0", " country_box div count error: 4")]
        [InlineData("wide 10 1", " country_box div count error: 2")]
        [InlineData("9 1 0", " First country_box divs count error: not between 10 and 20 -> 9")]
        [InlineData("10 0 0", " Second country_box divs count error: not between 1 and 10 ->0")]
        public void CountryBoxStepFailsWithItsMessage(string boxes, string message)
        {
            // For example "10 1 0" yields three country_box divs holding 10, 1 and 0
            // country_container divs, and "wide" yields one empty div of class "country_box wide".
            string html = string.Concat(boxes.Split(' ').Select(box => box == "wide"
                ? "<div class=\"country_box wide\"></div>"
                : "<div class=\"country_box\">" + string.Concat(Enumerable.Repeat("<div class=\"country_container\"></div>", int.Parse(box))) + "</div>"));
            Assert.Equal(message, Failure(Open("<html><body>" + html + "</body></html>").GlobalLandingPage_Check_country_box_CodedStep));
        }

        [Theory]
        [InlineData("disclaimer.html", null)]
        [InlineData("<div class=\"disclaimer_box_panel\"><div class=\"content_disclaimer\"></div></div>", " content_disclaimer text size error: 0")]
        [InlineData("<div class=\"disclaimer_box_panel\"></div>", " content_disclaimer div error: not found")]
        public void DisclaimerStepChecksTheTextSize(string page, string message)
        {
            Assert.Equal(message, Failure(Open(page).GlobalLandingPage_Check_Content_Disclaimer_Size_CodedStep));
        }

        [Fact]
        public void FendeTroFindsItsControlsOnTheSite()
        {
            Pages.FendeTroPage page = Open("index.html").Pages.FendeTro;
            Assert.NotNull(page.ISINSearchLink);
            Assert.NotNull(page.IAmAnLink);
            Assert.NotNull(page.IsinSearchText);
            Assert.NotNull(page.Submit);
        }

        [Fact]
        public void ISINSearchLinkIsNullWhenTheFirstAnchorLacksISIN()
        {
            // Only the second anchor's text is ISIN, and the expected link is null.
            Assert.Null(Open("<div class=\"global-search\"><a>Name</a> <a>ISIN</a></div>").Pages.FendeTro.ISINSearchLink);
        }
    }
}
