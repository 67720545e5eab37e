/// <summary>The quest config's maincondition: 1 achievement, 2 daily.</summary>
public enum TaskType
{
    TEAMTASK,
    DAYTASK,
}

/// <summary>The quest config's cond codes 1-6 and 100-102.</summary>
public enum TaskCompleteType
{
    HeroLevel,
    PassCustoms,
    PassEliteCustoms,
    PetRace,
    GetAppointPet,
    InvitatedPlayerCount,
    Common,
    SilverMonthCard,
    GoldMonthCard,
}

/// <summary>A task's status as the server sends it: 2 is done and waiting to be claimed.</summary>
public enum TaskState : byte
{
    Unfinish = 0,
    CanDraw = 2,
}
