/*
 * Serializable application stage with explicit values: Demo is 1, Full is 2.
 */
using System;

namespace GarbeVia.BusinessLayer
{
    [Serializable()]
    public enum ApplicationStages { Demo = 1, Full = 2 }
}
