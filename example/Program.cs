using System;
using System.Globalization;
using System.Linq;
using System.Reflection;

using PhaseForward.Designer.Shared.Functions;

namespace Icon.DesignerFunctions.Example
{
    /// <summary>
    /// Stands in for the Designer host: finds the Designer functions through their attributes, then
    /// calls the one named with the values given, or lists them all.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            MethodInfo[] functions = Assembly.Load("Icon.DesignerFunctions").GetTypes()
                .SelectMany(type => type.GetMethods(BindingFlags.Public | BindingFlags.Static))
                .Where(method => method.GetCustomAttribute<DesignerFunctionAttribute>() != null)
                .ToArray();

            if (args.Length == 0)
            {
                List(functions);
                return 0;
            }

            foreach (MethodInfo function in functions.Where(method => method.Name == args[0]))
            {
                ParameterInfo[] parameters = function.GetParameters();
                object[] values = new object[parameters.Length];

                if (args.Length - 1 == parameters.Length && ConvertValues(parameters, args, values))
                {
                    Console.WriteLine(function.Invoke(null, values));
                    return 0;
                }
            }

            // The values fit no function: show what each one takes.
            List(functions);
            return 1;
        }

        /// <summary>
        /// Converts each value after the function's name to its parameter's type: a string as given,
        /// an int parsed. Returns false when a value does not fit.
        /// </summary>
        private static bool ConvertValues(ParameterInfo[] parameters, string[] args, object[] values)
        {
            for (int i = 0; i < parameters.Length; i++)
            {
                string value = args[i + 1];

                if (parameters[i].ParameterType == typeof(string))
                {
                    values[i] = value;
                }
                else if (parameters[i].ParameterType == typeof(int)
                    && int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int number))
                {
                    values[i] = number;
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        private static void List(MethodInfo[] functions)
        {
            foreach (MethodInfo function in functions)
            {
                Console.WriteLine(function.Name);
                Console.WriteLine("  Classification: "
                    + function.GetCustomAttribute<DesignerFunctionClassificationAttribute>()?.Classification);
                Console.WriteLine("  Description: " + function.GetCustomAttribute<DesignerFunctionAttribute>().Description);

                foreach (ParameterInfo parameter in function.GetParameters())
                {
                    Console.WriteLine("  " + (parameter.Position + 1) + ". "
                        + parameter.GetCustomAttribute<DesignerParameterAttribute>()?.Label
                        + " (" + parameter.ParameterType.Name + ")");
                }
            }
        }
    }
}
