/*
 * Named group of execution items; Clone deep-copies the group and its item list through binary
 * serialization.
 */
using System;
using System.Collections.Generic;

namespace HttpMaster.Data;

[Serializable]
public class ExecutionGroup : ICloneable
{
    public string Id { get; set; }

    public string Name { get; set; }
    
    public List<ExecutionGroupItem> ExecutionItems { get; set; }

    public object Clone()
    {
        return new Cloner().DeepClone(this);
    }
}
