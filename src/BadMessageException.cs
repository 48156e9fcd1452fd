/*
 * Signals an error in message text, carrying the character position and length of the offending
 * part.
 */
using System;

namespace DenkowDisp1
{
    class BadMessageException : Exception
    {
        public int position;
        public int length;
        public BadMessageException(String mes, int pos, int len)
            : base(mes)
        {
            position = pos;
            length = len;
        }
    }
}
