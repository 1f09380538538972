/*
 * Reconciliation states where sdoNotApplicable and sdoUnReconciled share the value 0, so a test
 * against either one matches both.
 */
using System;
using System.Runtime.InteropServices;

namespace SDOv26
{
    [Guid("E5B07386-9D2E-424A-9D1F-2A4884DAE68E")]
    [ComVisible(true)]
    public enum sdoReconcillationType
    {
        sdoNotApplicable = 0,
        sdoReconciled = 1,
        sdoUnReconciled = 0
    }
}
