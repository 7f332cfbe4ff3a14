/*
 * Holds WebAii coded steps that check a landing page in the active browser. The country box step
 * finds the elements whose class is country_box, requires exactly three, and counts the
 * country_container elements inside the first two. The disclaimer step reaches the disclaimer div
 * through the lazily built Pages object and requires its text to be non-empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.Silverlight;
using ArtOfTest.WebAii.Silverlight.UI;
using ArtOfTest.WebAii.ObjectModel;
using ArtOfTest.Common.UnitTesting;
using ArtOfTest.WebAii.Controls.HtmlControls;
using ArtOfTest.WebAii.Controls.Xaml;
using ArtOfTest.WebAii.Controls.Xaml.Media;
using ArtOfTest.WebAii.Designers;
using ArtOfTest.WebAii.Design;
using ArtOfTest.WebAii.Design.Execution;
using ArtOfTest.WebAii.TestTemplates;
using System.Collections.Generic;



namespace GlobalLandingPage
{ 
    public class GlobalLandingPage : BaseWebAiiTest
    {

        /// <summary>
        /// Built from Manager.Current the first time Pages is read, then reused; the page objects
        /// it returns are new on each access.
        /// </summary>
        private Pages _pages;
        public Pages Pages
        {
            get
            {
                // If the pages class has not yet been initialiazed, initialize it !
                if (_pages == null)
                {
                    _pages = new Pages(Manager.Current);
                }
                return _pages;
            }
         } // public Pages Pages
        
        [CodedStep(@"Check country_box div")]
        public void GlobalLandingPage_Check_country_box_CodedStep()
        {
            IList<Element> divs =  Find.AllByAttributes("class=country_box"); 
            // The count check runs first, so divs[0] and divs[1] below are only indexed when there
            // are three boxes.
            Assert.IsTrue(divs.Count == 3, " country_box div count error: "+divs.Count);
            IList<Element> divs1 = divs[0].As<HtmlDiv>().Find.AllByAttributes("class=country_container");
            // Both bounds are inclusive: 10 or 20 containers pass, while 9 or 21 fail.
            Assert.IsTrue(divs1.Count<=20 && divs1.Count>=10 , " First country_box divs count error: not between 10 and 20 -> " + divs1.Count);
            IList<Element> divs2 = divs[1].As<HtmlDiv>().Find.AllByAttributes("class=country_container");
            // Counts from 1 to 10 pass; an empty second box (0) fails.
            Assert.IsTrue(divs2.Count <= 10 && divs2.Count > 0, " Second country_box divs count error: not between 1 and 10 ->" + divs2.Count);
		} //public void GlobalLandingPage_Check_country_box_CodedStep()
            
        
        [CodedStep(@"Check Disclaimer Test Size")]
        public void GlobalLandingPage_Check_Content_Disclaimer_Size_CodedStep()
        {
            HtmlDiv disclaimer = Pages.FendeTro0.ContentDisclaimer;
            // Checked first, so TextContent below is only read on a div that was found.
            Assert.IsTrue(disclaimer != null, " content_disclaimer div error: not found");
            // The disclaimer text must not be empty; its size goes into the message.
            int size = disclaimer.TextContent.Length;
            Assert.IsTrue(size > 0, " content_disclaimer text size error: " + size);
		} //public void GlobalLandingPage_Check_Content_Disclaimer_Size_CodedStep()
    }
}
