/// <summary>
/// Defines the order in which ad networks are queued.
/// </summary>
public enum AdNetworkQueueType
{
	// Round Robin.
	RoundRobin = 1,
	
	// Priority.
	Priority = 2,
};
