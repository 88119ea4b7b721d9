/*
 * Plain data holder pairing a 32-bit integer identifier with a string name.
 */
using System;

namespace HttpMaster.Global
{
    public class FunctionType
    {
        public Int32 Id { get; set; }
        public String Name { get; set; }
    }
}
