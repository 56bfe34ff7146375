/*
 * WCF contract: Enroll captures a finger as a text FIR, and Verify checks one against the sensor.
 */
namespace NBioServicex32
{
    using System.ServiceModel;

    [ServiceContract]
    public interface INBioSrvx32
    {
        [OperationContract]
        string Enroll();

        [OperationContract]
        bool Verify(string textFIR);
    }
}
