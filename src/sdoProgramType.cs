/*
 * Program kinds as single-bit values from 1 to 1024, so several can be combined and tested
 * bitwise. For example, 4 | 8 gives 12.
 */
using System;
using System.Runtime.InteropServices;

namespace SDOv26
{
    [Guid("14A852A0-5BDD-445B-B491-2D3DD389BD46")]
    [ComVisible(true)]
    public enum sdoProgramType
    {
        sdoProgramFincon = 1,
        sdoProgramAccplus = 2,
        sdoProgramAccount = 4,
        sdoProgramBook = 8,
        sdoProgramInstant = 16,
        sdoProgramInstantplus = 64,
        sdoProgramClientMgr = 128,
        sdoProgramStartUp = 1024
    }
}
