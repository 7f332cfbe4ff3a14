/*
 * Keeps the WebAii Manager given at construction in a private field.
 */
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.ObjectModel;
namespace GlobalLandingPage
{
    public class Applications
    {
        private Manager _manager; 

        public Applications(Manager manager) 
        {
            _manager = manager; 
        }
    }
}
