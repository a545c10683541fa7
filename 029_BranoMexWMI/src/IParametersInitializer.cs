/*
 * Declares how a parameterized WMI object has its parameter values filled.
 */
namespace BranoMex.WMI
{
    public interface IParametersInitializer
    {
        void InitializeParameters(ParameterizedObject parameterizedObject);
    }
}
