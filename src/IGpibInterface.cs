/*
 * Declares a contract with a settable GpibOperation property and five parameterless methods, each
 * returning a string array.
 */
using Agilent.B1500.Nls;

namespace Agilent.B1500.GpibInterface.ServiceInterface
{
    public interface IGpibInterface
    {
        //
        // properties
        //
        GpibOperation Operation
        {
            get;
            set;
        }


        //
        // methods
        //
        string[] QueryFunctions();
        string[] QueryVariables();
        string[] GetNumericVariables();
        string[] GetStringVariables();
        string[] GetVectorVariables();
    }
}
