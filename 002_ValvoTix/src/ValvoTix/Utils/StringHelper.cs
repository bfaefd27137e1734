/*
 * Holds Environment.NewLine, the line break of the running platform ("\r\n" on Windows).
 */
using System;

namespace ValvoTix
{
    public static class StringHelper
    {
        public static readonly string NewLine = Environment.NewLine;
    }
}
