/*
 * Forms a two-level tree: TransferRateGrouping holds groups, each Group holds named items, and
 * each Item lists rate strings and names its Parent. Every list stays null until assigned.
 */
using System.Collections.Generic;

namespace DralaVio.Core.Transfer
{
    public class TransferRateGrouping
    {
        public IList<Group> Groups { get; set; }
    }

    public class Group
    {
        public string Name { get; set; }
        public IList<Item> Items { get; set; }
    }

    public class Item
    {
        public string Name { get; set; }
        public string Parent { get; set; }
        public IList<string> Rates { get; set; }
    }
}
