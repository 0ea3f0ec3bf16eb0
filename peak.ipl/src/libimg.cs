/*
 * Defines an internal class holding no state, with an empty public constructor.
 */
using System.Runtime.CompilerServices;
using System.Security;


using System.Collections.Concurrent;
using System.Runtime.InteropServices.ComTypes;

    internal class libimg
    {
        public libimg()
        {
        }
    }
