/*
 * Label kinds as byte codes spaced two apart, from 0 to 8.
 */
namespace GARRIVAN.Domain.CommissioningProcesses
{
    public enum LabelType : byte
    {
	    Name = 0,
	    Description = 0x02,
	    Location = 0x04,
	    SceneDescription = 0x06,
	    SceneLocation = 0x08,
    }
}
