/*
 * A plain value struct with two unsigned 32-bit fields, ownerpid and childpid.
 */
using System;

namespace BelveZa.Alririo_Class 
{
    struct WINDOWINFO
    {
        public UInt32 ownerpid;
        public UInt32 childpid;
    }
}
