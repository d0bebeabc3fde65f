// Stand-in for the phone's Microsoft.Phone.Tasks.MarketplaceDetailTask: says on the console which
// store page it would open.
using System;

namespace Microsoft.Phone.Tasks
{
    public class MarketplaceDetailTask
    {
        public string ContentIdentifier { get; set; }

        public void Show()
        {
            Console.WriteLine("Marketplace: " + ContentIdentifier);
        }
    }
}
