/*
 * Names the two Modbus roles, Slave (0) and Master (1).
 */
namespace Almenix.Opr.Data
{
    public enum ModbusCommunicationType
    {
        Slave,
        Master
    }
}
