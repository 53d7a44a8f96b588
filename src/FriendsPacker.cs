using System.Collections.Generic;

/// <summary>
/// Request body for a friends query; IxdalorDispatcher.getfriends serializes it with JsonMapper.
/// </summary>
public class FriendsPacker {
    public string userId { get; set; }
    public List<string> userIds { get; set; }
    public List<string> fields { get; set; }
    public IxdalorOption option { get; set; }
}
