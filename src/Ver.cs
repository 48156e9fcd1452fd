/*
 * Holds the program's version text, which the version dialog displays.
 */
namespace DenkowDisp1
{
    class Ver
    {
        public const string text = "1.06 R62 build 39 2008/06/17(Tue)";
     }
}
