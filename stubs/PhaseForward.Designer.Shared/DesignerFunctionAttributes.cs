// Stand-in for the Designer host's SDK: only the attributes that the Designer functions carry,
// each keeping the one string it is given so that a host can read it back.
using System;

namespace PhaseForward.Designer.Shared.Functions
{
    /// <summary>
    /// Names the group under which the host lists a Designer function.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class DesignerFunctionClassificationAttribute : Attribute
    {
        public DesignerFunctionClassificationAttribute(string classification)
        {
            Classification = classification;
        }

        public string Classification { get; }
    }

    /// <summary>
    /// Marks a public static method as a Designer function and describes it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class DesignerFunctionAttribute : Attribute
    {
        public DesignerFunctionAttribute(string description)
        {
            Description = description;
        }

        public string Description { get; }
    }

    /// <summary>
    /// Gives the label that the host shows for a parameter of a Designer function.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public class DesignerParameterAttribute : Attribute
    {
        public DesignerParameterAttribute(string label)
        {
            Label = label;
        }

        public string Label { get; }
    }
}
