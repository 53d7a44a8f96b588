/// <summary>
/// Plain enums; each starts at zero in the order declared, so the first member is the default
/// value.
/// </summary>
public enum MBG_REGION {
    MBG_REGION_US,
    MBG_REGION_JP,
    MBG_REGION_CN,
    MBG_REGION_KR
}

public enum MBG_SERVER_TYPE {
    MBG_SANDBOX,
    MBG_PRODUCTION
}

public enum MBG_TargetUserGrade {
    MBG_TARGET_USER_GRADE_DEFAULT,
    MBG_TARGET_USER_GRADE_GRADE2,
    MBG_TARGET_USER_GRADE_GRADE3
}
