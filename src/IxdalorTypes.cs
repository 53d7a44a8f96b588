using System.Collections.Generic;

/// <summary>
/// Implemented by IxdalorCallbackManager, whose methods the native side calls by name.
/// </summary>
public interface IIxdalorCallback {
}

public class IxdalorError {
    public int code { get; set; }
    public string description { get; set; }
}

/// <summary>
/// Paging of a list reply: startIndex, itemsPerPage and totalResults.
/// </summary>
public class IxdalorResult {
    public int start { get; set; }
    public int count { get; set; }
    public int total { get; set; }
    public void setStart(int start) { this.start = start; }
    public void setCount(int count) { this.count = count; }
    public void setTotal(int total) { this.total = total; }
}

public class IxdalorOption {
    public int start { get; set; }
    public int count { get; set; }
}

/// <summary>
/// Data that the native side sends and takes as JSON.
/// </summary>
public class IxdalorUser {
    public string id { get; set; }
}

public class IxdalorItemData {
    public string id { get; set; }
}

public class IxdalorBillingItem {
    public IxdalorItemData item { get; set; }
    public int quantity { get; set; }
}

public class IxdalorTransaction {
    public List<IxdalorBillingItem> items { get; set; }
    public string comment { get; set; }
}

public class IxdalorText {
    public string id { get; set; }
    public string groupName { get; set; }
    public string data { get; set; }
}

public class IxdalorLeaderboardResponse {
    public string id { get; set; }
}

public class IxdalorLeaderboardTopScore {
    public string userId { get; set; }
    public double value { get; set; }
}

public class IxdalorRemoteNotificationResponse {
    public string recipientId { get; set; }
    public string data { get; set; }
}

public class IxdalorRemoteNotificationPayload {
    public string data { get; set; }
}
