/*
 * Serializable list of the four order kinds, numbered 0 to 3 by default.
 */
using System;

namespace GarbeVia.BusinessLayer
{
    [Serializable()]
    public enum OrderTypes
    {
        DirectOrder,
        SpecifyingSurfacesAndEdgesOrder,
        SimplifiedOrder,
        EdgeOrder
    }
}
