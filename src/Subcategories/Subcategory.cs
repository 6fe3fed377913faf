/*
 * Pairs an id with a name in the inherited SubID and SubName, and shows the name through ToString.
 */
using ValdaLor.Code;
namespace Subcategories
{
    internal class Subcategory : DBField
    {
        public Subcategory()
        {
        }

        public Subcategory(int a, string c)
        {
            this.SubID = a;
            this.SubName = c;
        }

        public override string ToString()
        {
            return this.SubName;
        }
    }
}
