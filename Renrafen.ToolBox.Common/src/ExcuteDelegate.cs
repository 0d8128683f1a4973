/*
 * Delegate type that takes any number of object arguments and returns an object.
 */
using System;

namespace Renrafen.ToolBox.Common
{
    public delegate Object ExcuteDelegate(params Object [] parms);
}
