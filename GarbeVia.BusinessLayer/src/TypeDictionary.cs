/*
 * A list of Type values that adds no members to List<Type>.
 */
using System;
using System.Collections.Generic;

namespace GarbeVia.BusinessLayer
{
    public class TypeDictionary : List<Type> { }
}
