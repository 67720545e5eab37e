/*
 * Defines integer message codes as public constants, grouped by feature into numeric blocks that
 * mostly start on a round hundred or thousand. codeToString maps a code back to the exact
 * identifier of its constant, and returns null for any value it has no case for. The class holds
 * no state, and both parts are static. The only link between the constants and the switch is that
 * each case's value and returned text must stay in step with a declaration above.
 */
using UnityEngine;

/// <summary>
/// All members are static, so callers write MessageCommand.LoginCommand and never need an instance.
/// Because these are const fields, their values are copied into every assembly that uses them at
/// compile time, so changing a number needs those callers rebuilt too.
/// </summary>
public class MessageCommand
{
    /// <summary>
    /// Codes 1 and 2 open the low block below 100. codeToString files them under its Login heading
    /// and files 3 to 8 under System.
    /// </summary>
    public const int LoginCommand = 1;
    public const int CreateRoleCommand = 2;
    /// <summary>
    /// Codes 3 to 8 follow with no gaps, so 9 through 100 are still unassigned before the player
    /// block begins at 101.
    /// </summary>
    public const int NetGetThreadInfoCommand = 3;
    public const int NetHeartbeatCommand = 4;
    public const int NetBeKickedCommand = 5;
    public const int GetRandomNameCommand = 6;
    public const int GetAllDataCommand = 7;
    public const int GetRandomOnlinePlayerProfileCommand = 8;
    /// <summary>
    /// Player codes run from 101 to 117 with no gaps. Unlike most later blocks, which begin on the
    /// round hundred, this one leaves 100 itself unassigned.
    /// </summary>
    public const int GetPlayerDataCommand = 101;
    /// <summary>
    /// This name has no Command suffix, and codeToString returns the same text for 102. A search by
    /// the returned name must use this exact form.
    /// </summary>
    public const int GetDailySignInfo = 102;
    public const int SignDailyCommand = 103;
    public const int CompleteGuidCommand = 104;
    public const int GetMallItemCommand = 105;
    public const int BuyMallItemCommand = 106;
    public const int FlushMallItemCommand = 107;
    public const int DailyBuyItemCommand = 108;
    public const int GetDailyBuyInfoCommand = 109;
    public const int FinishNewbieStepCommand = 110;
    public const int GetNewbieInfoCommand = 111;
    public const int GetPlayerDailyDataCommand = 112;
    public const int AdjustPlayerDataInSTCommand = 113;
    public const int PressureTestCommand = 114;
    public const int GetCurrencyCommand = 115;
    public const int PushServerCommand = 116;
    public const int GetAllMallItemCommand = 117;
    /// <summary>
    /// Hero codes span 200 to 214, but 203, 204 and 208 are not assigned. codeToString has no case
    /// for those three, so they decode to null.
    /// </summary>
    public const int GetHeroDataCommand = 200;
    public const int PutHeroEquipCommand = 201;
    public const int EvolveHeroCommand = 202;
    /// <summary>
    /// Like 102, this name lacks the Command suffix, and case 205 returns it unchanged.
    /// </summary>
    public const int LevelUpHeroSkill = 205;
    public const int HeroLevelUpByDevourCommand = 206;
    public const int HeroLevelUpByFightExpCommand = 207;
    public const int PutHeroCardCommand = 209;
    public const int RecyclingCommand = 210;
    public const int ComposeHeroCommand = 211;
    public const int ChangeHeroEquipCommand = 212;
    public const int GetHeroDetailInfoCommand = 213;
    public const int StrengthenCardCommand = 214;
    /// <summary>
    /// Battle codes 300 to 302. codeToString lists them after the item block, which changes
    /// nothing, because switch cases match by value whatever their position.
    /// </summary>
    public const int GetLevelDataCommand = 300;
    public const int LaunchBattleCommand = 301;
    public const int ReportBattleCommand = 302;
    /// <summary>
    /// Item codes run from 400 to 411 but skip 407 and 408. Those two values are unassigned, and
    /// codeToString returns null for them.
    /// </summary>
    public const int GetItemDataCommand = 400;
    public const int SellItemCommand = 401;
    public const int MergeEquipCommand = 402;
    public const int UseItemCommand = 403;
    public const int StrengthenEquipCommand = 404;
    public const int ChangeEquipElementTypeCommand = 405;
    public const int EquipElementEvolveUpCommand = 406;
    public const int AdvancedEquipStrengthenCommand = 409;
    public const int AdvancedEquipRefineCommand = 410;
    public const int StrengthenEquipAllCommand = 411;
    /// <summary>
    /// Task codes 500 to 506 are contiguous. The Notify codes 502 to 504 share this block with the
    /// request-style names around them.
    /// </summary>
    public const int GetTaskDataCommand = 500;
    public const int GetTaskAwardCommand = 501;
    public const int NotifyAcceptTaskCommand = 502;
    public const int NotifyTaskStepCommand = 503;
    public const int NotifyUpdateTasksCommand = 504;
    public const int GetTaskPointsAwardCommand = 505;
    public const int GetTaskPointsAwardFlagsCommand = 506;
    /// <summary>
    /// The 600 block runs without gaps up to 626, 27 codes in all. It mixes mail names with chat
    /// names (603–606) and friend names (609–624), and 625 returns to mail after the friend run.
    /// codeToString keeps all of them under one heading.
    /// </summary>
    public const int GetMailDataCommand = 600;
    public const int GetMailAwardCommand = 601;
    public const int NotifyNewMailCommand = 602;
    public const int LaunchPrivateChatCommand = 603;
    public const int LaunchWorldChatCommand = 604;
    public const int LaunchPrivateChatNotifyCommand = 605;
    public const int LaunchWorldChatNotifyCommand = 606;
    public const int OpenMailCommand = 607;
    public const int DelMailCommand = 608;
    public const int GetFriendCommand = 609;
    public const int AddFriendCountCommand = 610;
    public const int DonateFriendPhysicalCommand = 611;
    public const int DonateAllFriendPhysicalCommand = 612;
    public const int ReceiveFriendPhysicalCommand = 613;
    public const int ReceiveAllFriendPhysicalCommand = 614;
    public const int InviteBatchFriendCommand = 615;
    public const int RemoveBatchFriendCommand = 616;
    public const int AcceptInviteFriendCommand = 617;
    public const int BanFriendCommand = 618;
    public const int SearchAndBanFriend = 619;
    public const int QueryFriendCommand = 620;
    public const int SearchPlayerCommand = 621;
    public const int FlushRecommendFriendCommand = 622;
    public const int BecomeFriendsCommand = 623;
    /// <summary>
    /// The identifier and the text returned for 624 are spelled identically, so a text search for
    /// one finds the other.
    /// </summary>
    public const int DefriendCommmand = 624;
    public const int GetAllMailAwardCommand = 625;
    public const int FriendInviteCommand = 626;
    /// <summary>
    /// PVE codes 700 to 713 are contiguous.
    /// </summary>
    public const int GetPVEDataCommand = 700;
    public const int GetPVEMapCommand = 701;
    public const int SWeepLevelCommand = 702;
    public const int GetPVEHelperCommand = 703;
    public const int FightLevelCommand = 704;
    public const int FightLootCommand = 705;
    public const int PostPlayerTeamCommand = 706;
    public const int GetDungeonDataCommand = 707;
    public const int GetAncientWarDataCommand = 708;
    public const int GetHeroTrialDataCommand = 709;
    public const int GetPlayerTeamCommand = 710;
    public const int ResetLevelCommand = 711;
    public const int AncientWarResultCommand = 712;
    public const int GetLevelStarAwardCommand = 713;
    /// <summary>
    /// The 800 hundred is split: expedition uses 800 to 805 and the PVP codes below start at 820,
    /// leaving 806 to 819 unassigned.
    /// </summary>
    public const int GetExpeditionDataCommand = 800;
    public const int ResetExpeditionCommand = 801;
    public const int FightExpeditionCommand = 802;
    public const int FightExpeditionFinishCommand = 803;
    public const int GetExpeditionRewardCommand = 804;
    public const int GetExpeditionNextBriefCommand = 805;
    /// <summary>
    /// PVP codes 820 to 829. codeToString places this block before the expedition block, with no
    /// effect on results.
    /// </summary>
    public const int GetMyPVPDataCommand = 820;
    public const int GetPVPVersusCommand = 821;
    public const int FightPVPCommand = 822;
    public const int FightPVPFinishCommand = 823;
    public const int GetMyPVPRecordCommand = 824;
    public const int GetPVPRankListCommand = 825;
    /// <summary>
    /// The numbers 826 and 827 form a plain and a Server pair. Codes 1207/1208 and 2404/2405
    /// further down have the same shape.
    /// </summary>
    public const int RemovePVPLockCommand = 826;
    public const int RemovePVPLockServerCommand = 827;
    public const int SetPVPSkillPosCommand = 828;
    public const int PVPPostFightedCommand = 829;
    /// <summary>
    /// Codes 900 to 918 have no gaps. The activity-named codes 901 to 904 sit inside this block,
    /// and codeToString files them under its Recharge heading.
    /// </summary>
    public const int RechargeCommand = 900;
    public const int GetActivitieDataCommand = 901;
    public const int GetActivitieRewardCommand = 902;
    public const int GetActivitieRuneDataCommand = 903;
    public const int GetActivitieRuneRewardCommand = 904;
    public const int GetRechargeInfoCommand = 905;
    public const int GetVipAwardCommand = 906;
    public const int GetCard = 907;
    public const int BuyVipAwardCommand = 908;
    public const int BuyVipConAwardCommand = 909;
    public const int QueryVipConAwardCommand = 910;
    public const int CountdownVipConAwardCommand = 911;
    public const int SmallRechargeCommand = 912;
    public const int GetLevelAwardCommand = 913;
    /// <summary>
    /// Codes 914, 915 and 916 repeat the names of 900, 909 and 912 with an S2C suffix added, each
    /// at its own distinct value.
    /// </summary>
    public const int RechargeS2CCommand = 914;
    public const int BuyVipConAwardS2CCommand = 915;
    public const int SmallRechargeS2CCommand = 916;
    public const int RechargeNotifyCommand = 917;
    public const int RechargeNotifyPostCommand = 918;
    /// <summary>
    /// Code 999 stands alone just below the summon block at 1000. Its case in codeToString is
    /// written with the constant name, not the literal.
    /// </summary>
    public const int CityGetSomePlayerCommand = 999;
    /// <summary>
    /// The summon codes 1000 and 1001 have no Command suffix. Their cases also use the constant
    /// names, so renumbering them here updates the switch automatically.
    /// </summary>
    public const int GetSummonData = 1000;
    public const int SummonReq = 1001;
    /// <summary>
    /// Guild codes 1100 to 1120 are contiguous. The name for 1112 begins with a lowercase letter,
    /// and codeToString returns it that way.
    /// </summary>
    public const int GetGuildDataCommand = 1100;
    public const int SeachGuildCommand = 1101;
    public const int CreateGuildCommand = 1102;
    public const int ApplyInGuildCommand = 1103;
    public const int ApplyQuitGuildCommand = 1104;
    public const int ModifyGuildManifestoCommand = 1105;
    public const int LevelUpGuildCommand = 1106;
    public const int GuildSacrificeCommand = 1107;
    public const int GuildMemberManageCommand = 1108;
    public const int PartyGuildCommand = 1109;
    public const int QueryGuildBattleCommand = 1110;
    public const int GuildBattleAddTeamCommand = 1111;
    public const int getGuildPartyDataCommand = 1112;
    public const int QueryGuildMemberBattlePowerCommand = 1113;
    public const int GuildBattlePairCommand = 1114;
    public const int GuildGetMemberJobCommand = 1115;
    public const int GuildGetMemberSacrificeTimesCommand = 1116;
    public const int GetMyGuildDataCommand = 1117;
    public const int GuildPostAddMemberCommand = 1118;
    public const int GuildPostRemoveMemberCommand = 1119;
    public const int GuildPostApplyCommand = 1120;
    /// <summary>
    /// Codes 1200 to 1209 have no gaps. 1207 and 1208 repeat the plain and Server pairing seen at
    /// 826 and 827.
    /// </summary>
    public const int GetMyRobDataCommand = 1200;
    public const int GetRobVersusCommand = 1201;
    public const int FightRobCommand = 1202;
    public const int FightRobFinishCommand = 1203;
    public const int GetMyRobRecordCommand = 1204;
    public const int BuyRobDefendCommand = 1205;
    public const int UseRobDefendCommand = 1206;
    public const int RemoveRobLockCommand = 1207;
    public const int RemoveRobLockServerCommand = 1208;
    public const int RobbedPostCommand = 1209;
    /// <summary>
    /// Chat codes 1300 to 1305 are separate from the chat-named codes 603 to 606 in the 600 block.
    /// </summary>
    public const int ChatGetDataCommand = 1300;
    public const int ChatSendCommand = 1301;
    public const int ChatReceiveCommand = 1302;
    public const int ChatGetAllInfoCommand = 1303;
    public const int ChatReceiverCommand = 1304;
    public const int ChatShieldPlayerCommand = 1305;
    /// <summary>
    /// Setting codes 1400 to 1403.
    /// </summary>
    public const int SettingGetDataCommand = 1400;
    public const int SettingNickNameCommand = 1401;
    public const int SettingPlayerIconCommand = 1402;
    public const int SettingPushCommand = 1403;
    /// <summary>
    /// Rank codes 1500 to 1503.
    /// </summary>
    public const int GetFightPowerRankDataCommand = 1500;
    public const int GetLevelRankDataCommand = 1501;
    public const int GetPVELevelRankDataCommand = 1502;
    public const int GetGuildFightPowerRankDataCommand = 1503;
    /// <summary>
    /// Explore codes 1600 to 1602.
    /// </summary>
    public const int GetExploreCommand = 1600;
    public const int StartExploreCommand = 1601;
    public const int StopExploreCommand = 1602;
    /// <summary>
    /// Codes 1700 to 1706 start with the activation code and continue with activity names.
    /// </summary>
    public const int ActivationCodeCommand = 1700;
    public const int GetActivityDataCommand = 1701;
    public const int GetActivityAwardCommand = 1702;
    public const int ActivityPostCommand = 1703;
    public const int ActivityProPostCommand = 1704;
    public const int ActivityBuyOpenFundReqCommand = 1705;
    public const int ActivityBuyCheapAwardCommand = 1706;
    /// <summary>
    /// Code 1800 is the only value in its hundred.
    /// </summary>
    public const int BroadCastCommand = 1800;
    /// <summary>
    /// The DG block is 18 consecutive codes, from 1900 to 1917, with no gaps.
    /// </summary>
    public const int GetDGInfoCommand = 1900;
    public const int DGResetSelectedTypeCommand = 1901;
    public const int GetDGAssistCandidatesCommand = 1902;
    public const int DGStartGuardCommand = 1903;
    public const int DGAssistRequestCommand = 1904;
    public const int DGPostAssistRequestCommand = 1905;
    public const int DGAssistRemoveCommand = 1906;
    public const int DGAssistResponseCommand = 1907;
    public const int DGPostAssistResponseCommand = 1908;
    public const int DGGetAwardCommand = 1909;
    public const int GetDGRequestInfoCommand = 1910;
    public const int DGRefreshEnemyMineInfoCommand = 1911;
    public const int DGGetAssistAwardCommand = 1912;
    public const int GetDGRecordCommand = 1913;
    public const int DGRobCommand = 1914;
    public const int DGRobFinishCommand = 1915;
    public const int DGPostGetAwardCommand = 1916;
    public const int DGStatusPostCommand = 1917;

    /// <summary>
    /// WB codes 2000 to 2008 are consecutive.
    /// </summary>
    public const int WBSendDamageCommand = 2000;
    public const int WBPostInfoCommand = 2001;
    public const int WBPostSkillCommand = 2002;
    public const int WBGetInfoCommand = 2003;
    public const int WBPostKilledCommand = 2004;
    public const int WBPostEndCommand = 2005;
    public const int WBReviveCommand = 2006;
    public const int WBPostStartCommand = 2007;
    public const int WBStartCommand = 2008;
    /// <summary>
    /// The codes 2100 and 2101, then the single code 2200.
    /// </summary>
    public const int GetAccumulatedResInfoCommand = 2100;
    public const int GetAccumulatedResAwardCommand = 2101;
    public const int GetRedEnvelopeCommand = 2200;
    /// <summary>
    /// This block starts at 2301 rather than the round number, so 2300 is unassigned.
    /// </summary>
    public const int GetEliteGloryAwardCommand = 2301;
    public const int BuyEliteGloryAwardCommand = 2302;
    /// <summary>
    /// Codes 2400 to 2405 are declared, but no case in codeToString covers them, so decoding any of
    /// them yields null.
    /// </summary>
    public const int GetAllLevelBattleDataCommand = 2400;
    public const int GetLevelBattleDataCommand = 2401;
    public const int LevelBattleTryFightCommand = 2402;
    public const int LevelBattleFightFinishCommand = 2403;
    public const int RemoveLBLockCommand = 2404;
    public const int RemoveLBLockServerCommand = 2405;

    /// <summary>
    /// Room codes start at 10000, far above the feature blocks. Values 10000 to 10006 run
    /// consecutively across this group and the Sync group below.
    /// </summary>
    public const int PlayerJoinRoom = 10000;
    public const int PlayerQuitRoom = 10001;
    public const int GetBattleRoomData = 10002;

    public const int SyncCommand = 10003;
    public const int SyncPlayerJoinRoom = 10004;
    public const int SyncPlayerQuitRoom = 10005;
    public const int SyncPlayerHeroInit = 10006;
    /// <summary>
    /// The values 11000 and 12000 are the only ones declared in that span. codeToString names
    /// exactly these two and returns null for every value between them.
    /// </summary>
    public const int SyncPrimitiveBegin = 11000;
    public const int SyncPrimitiveEnd = 12000;

    /// <summary>
    /// 20000 stands alone in its range. IPCServerAuth, at 30001, is the highest code declared.
    /// </summary>
    public const int ClientErrorReport = 20000;
    public const int IPCServerAuth = 30001;

    /// <summary>
    /// Returns the identifier of the constant whose value equals code. For example, 822 yields
    /// "FightPVPCommand", while 2400, 407 or -1 yield null. Each result is a string literal, so no
    /// new string is built per call.
    /// </summary>
    public static string codeToString(int code)
    {
        // Case blocks are not in numeric order. C# matches an int switch by value, so a new case
        // can go anywhere. A case value that repeats an existing one fails to compile, which keeps
        // every code mapped to at most one name.
        switch (code)
        {
            // Login
            case 1: return "LoginCommand";
            // Most cases use literal numbers, so they do not follow a constant if its value
            // changes. Cases written with the constant name, such as those for the room and summon
            // codes, do follow.
            case 2: return "CreateRoleCommand";

            // System
            case 3: return "NetGetThreadInfoCommand";
            case 4: return "NetHeartbeatCommand";
            case 5: return "NetBeKickedCommand";
            case 6: return "GetRandomNameCommand";
            case 7: return "GetAllDataCommand";
            case 8: return "GetRandomOnlinePlayerProfileCommand";

            // Player
            case 101: return "GetPlayerDataCommand";
            case 102: return "GetDailySignInfo";
            case 103: return "SignDailyCommand";
            case 104: return "CompleteGuidCommand";
            case 105: return "GetMallItemCommand";
            case 106: return "BuyMallItemCommand";
            case 107: return "FlushMallItemCommand";
            case 108: return "DailyBuyItemCommand";
            case 109: return "GetDailyBuyInfoCommand";
            case 110: return "FinishNewbieStepCommand";
            case 111: return "GetNewbieInfoCommand";
            case 112: return "GetPlayerDailyDataCommand";
            case 113: return "AdjustPlayerDataInSTCommand";
            case 114: return "PressureTestCommand";
            case 115: return "GetCurrencyCommand";
            case 116: return "PushServerCommand";
            case 117: return "GetAllMallItemCommand";

            // Hero
            case 200: return "GetHeroDataCommand";
            case 201: return "PutHeroEquipCommand";
            case 202: return "EvolveHeroCommand";
            case 205: return "LevelUpHeroSkill";
            case 206: return "HeroLevelUpByDevourCommand";
            case 207: return "HeroLevelUpByFightExpCommand";

            case 209: return "PutHeroCardCommand";
            case 210: return "RecyclingCommand";
            case 211: return "ComposeHeroCommand";
            case 212: return "ChangeHeroEquipCommand";
            case 213: return "GetHeroDetailInfoCommand";
            case 214: return "StrengthenCardCommand";

            // PVE
            case 700: return "GetPVEDataCommand";
            case 701: return "GetPVEMapCommand";
            case 702: return "SWeepLevelCommand";
            case 703: return "GetPVEHelperCommand";
            case 704: return "FightLevelCommand";
            case 705: return "FightLootCommand";
            case 706: return "PostPlayerTeamCommand";
            case 707: return "GetDungeonDataCommand";
            case 708: return "GetAncientWarDataCommand";
            case 709: return "GetHeroTrialDataCommand";
            case 710: return "GetPlayerTeamCommand";
            case 711: return "ResetLevelCommand";
            case 712: return "AncientWarResultCommand";
            case 713: return "GetLevelStarAwardCommand";

            // Item
            case 400: return "GetItemDataCommand";
            case 401: return "SellItemCommand";
            case 402: return "MergeEquipCommand";
            case 403: return "UseItemCommand";
            case 404: return "StrengthenEquipCommand";
            case 405: return "ChangeEquipElementTypeCommand";
            case 406: return "EquipElementEvolveUpCommand";
            case 409: return "AdvancedEquipStrengthenCommand";
            case 410: return "AdvancedEquipRefineCommand";
            case 411: return "StrengthenEquipAllCommand";

            // Battle
            case 300: return "GetLevelDataCommand";
            case 301: return "LaunchBattleCommand";
            case 302: return "ReportBattleCommand";

            // Rob
            case 1200: return "GetMyRobDataCommand";
            case 1201: return "GetRobVersusCommand";
            case 1202: return "FightRobCommand";
            case 1203: return "FightRobFinishCommand";
            case 1204: return "GetMyRobRecordCommand";
            case 1205: return "BuyRobDefendCommand";
            case 1206: return "UseRobDefendCommand";
            case 1207: return "RemoveRobLockCommand";
            case 1208: return "RemoveRobLockServerCommand";
            case 1209: return "RobbedPostCommand";

            // Task
            case 500: return "GetTaskDataCommand";
            case 501: return "GetTaskAwardCommand";
            case 502: return "NotifyAcceptTaskCommand";
            case 503: return "NotifyTaskStepCommand";
            case 504: return "NotifyUpdateTasksCommand";
            case 505: return "GetTaskPointsAwardCommand";
            case 506: return "GetTaskPointsAwardFlagsCommand";


            // Activation
            case 1700: return "ActivationCodeCommand";
            case 1701: return "GetActivityDataCommand";
            case 1702: return "GetActivityAwardCommand";
            case 1703: return "ActivityPostCommand";
            case 1704: return "ActivityProPostCommand";
            case 1705: return "ActivityBuyOpenFundReqCommand";
            case 1706: return "ActivityBuyCheapAwardCommand";

            // Sync Command
            case PlayerJoinRoom: return "PlayerJoinRoom";
            case PlayerQuitRoom: return "PlayerQuitRoom";
            case GetBattleRoomData: return "GetBattleRoomData";
            case SyncCommand: return "SyncCommand";
            case SyncPlayerJoinRoom: return "SyncPlayerJoinRoom";
            case SyncPlayerQuitRoom: return "SyncPlayerQuitRoom";
            case SyncPlayerHeroInit: return "SyncPlayerHeroInit";

            // Chat
            case 1300: return "ChatGetDataCommand";
            case 1301: return "ChatSendCommand";
            case 1302: return "ChatReceiveCommand";
            case 1303: return "ChatGetAllInfoCommand";
            case 1304: return "ChatReceiverCommand";
            case 1305: return "ChatShieldPlayerCommand";

            // Setting
            case 1400: return "SettingGetDataCommand";
            case 1401: return "SettingNickNameCommand";
            case 1402: return "SettingPlayerIconCommand";
            case 1403: return "SettingPushCommand";

            // Rank
            case 1500: return "GetFightPowerRankDataCommand";
            case 1501: return "GetLevelRankDataCommand";
            case 1502: return "GetPVELevelRankDataCommand";
            case 1503: return "GetGuildFightPowerRankDataCommand";

            // PVP
            case 820: return "GetMyPVPDataCommand";
            case 821: return "GetPVPVersusCommand";
            case 822: return "FightPVPCommand";
            case 823: return "FightPVPFinishCommand";
            case 824: return "GetMyPVPRecordCommand";
            case 825: return "GetPVPRankListCommand";
            case 826: return "RemovePVPLockCommand";
            case 827: return "RemovePVPLockServerCommand";
            case 828: return "SetPVPSkillPosCommand";
            case 829: return "PVPPostFightedCommand";

            // Expedition
            case 800: return "GetExpeditionDataCommand";
            case 801: return "ResetExpeditionCommand";
            case 802: return "FightExpeditionCommand";
            case 803: return "FightExpeditionFinishCommand";
            case 804: return "GetExpeditionRewardCommand";
            case 805: return "GetExpeditionNextBriefCommand";

            // Recharge
            case 900: return "RechargeCommand";
            case 901: return "GetActivitieDataCommand";
            case 902: return "GetActivitieRewardCommand";
            case 903: return "GetActivitieRuneDataCommand";
            case 904: return "GetActivitieRuneRewardCommand";
            case 905: return "GetRechargeInfoCommand";
            case 906: return "GetVipAwardCommand";
            // Returned text matches the identifier exactly, including names without the Command
            // suffix, as here.
            case 907: return "GetCard";
            case 908: return "BuyVipAwardCommand";
            case 909: return "BuyVipConAwardCommand";
            case 910: return "QueryVipConAwardCommand";
            case 911: return "CountdownVipConAwardCommand";
            case 912: return "SmallRechargeCommand";
            case 913: return "GetLevelAwardCommand";
            case 914: return "RechargeS2CCommand";
            case 915: return "BuyVipConAwardS2CCommand";
            case 916: return "SmallRechargeS2CCommand";
            case 917: return "RechargeNotifyCommand";
            case 918: return "RechargeNotifyPostCommand";

            // City
            case CityGetSomePlayerCommand: return "CityGetSomePlayerCommand";

            // Summon
            case GetSummonData: return "GetSummonData";
            case SummonReq: return "SummonReq";

            // Guild
            case 1100: return "GetGuildDataCommand";
            case 1101: return "SeachGuildCommand";
            case 1102: return "CreateGuildCommand";
            case 1103: return "ApplyInGuildCommand";
            case 1104: return "ApplyQuitGuildCommand";
            case 1105: return "ModifyGuildManifestoCommand";
            case 1106: return "LevelUpGuildCommand";
            case 1107: return "GuildSacrificeCommand";
            case 1108: return "GuildMemberManageCommand";
            case 1109: return "PartyGuildCommand";
            case 1110: return "QueryGuildBattleCommand";
            case 1111: return "GuildBattleAddTeamCommand";
            // The lowercase first letter is kept, so the result is identical to the identifier.
            case 1112: return "getGuildPartyDataCommand";
            case 1113: return "QueryGuildMemberBattlePowerCommand";
            case 1114: return "GuildBattlePairCommand";
            case 1115: return "GuildGetMemberJobCommand";
            case 1116: return "GuildGetMemberSacrificeTimesCommand";
            case 1117: return "GetMyGuildDataCommand";
            case 1118: return "GuildPostAddMemberCommand";
            case 1119: return "GuildPostRemoveMemberCommand";
            case 1120: return "GuildPostApplyCommand";

            // Mail
            case 600:  return "GetMailDataCommand";
            case 601:  return "GetMailAwardCommand";
            case 602:  return "NotifyNewMailCommand";
            case 603:  return "LaunchPrivateChatCommand";
            case 604:  return "LaunchWorldChatCommand";
            case 605:  return "LaunchPrivateChatNotifyCommand";
            case 606:  return "LaunchWorldChatNotifyCommand";
            case 607:  return "OpenMailCommand";
            case 608:  return "DelMailCommand";
            case 609:  return "GetFriendCommand";
            case 610:  return "AddFriendCountCommand";
            case 611:  return "DonateFriendPhysicalCommand";
            case 612:  return "DonateAllFriendPhysicalCommand";
            case 613:  return "ReceiveFriendPhysicalCommand";
            case 614:  return "ReceiveAllFriendPhysicalCommand";
            case 615:  return "InviteBatchFriendCommand";
            case 616:  return "RemoveBatchFriendCommand";
            case 617:  return "AcceptInviteFriendCommand";
            case 618:  return "BanFriendCommand";
            case 619:  return "SearchAndBanFriend";
            case 620:  return "QueryFriendCommand";
            case 621:  return "SearchPlayerCommand";
            case 622:  return "FlushRecommendFriendCommand";
            case 623:  return "BecomeFriendsCommand";
            // Returned with the same spelling as the identifier for 624.
            case 624:  return "DefriendCommmand";
            case 625:  return "GetAllMailAwardCommand";
            case 626:  return "FriendInviteCommand";

            //Explore
            case 1600: return "GetExploreCommand";
            case 1601: return "StartExploreCommand";
            case 1602: return "StopExploreCommand";

            // Broadcast
            case 1800: return "BroadCastCommand";

            // This block has no heading of its own and covers all 18 DG codes, 1900 to 1917.
            case 1900: return "GetDGInfoCommand";
            case 1901: return "DGResetSelectedTypeCommand";
            case 1902: return "GetDGAssistCandidatesCommand";
            case 1903: return "DGStartGuardCommand";
            case 1904: return "DGAssistRequestCommand";
            case 1905: return "DGPostAssistRequestCommand";
            case 1906: return "DGAssistRemoveCommand";
            case 1907: return "DGAssistResponseCommand";
            case 1908: return "DGPostAssistResponseCommand";
            case 1909: return "DGGetAwardCommand";
            case 1910: return "GetDGRequestInfoCommand";
            case 1911: return "DGRefreshEnemyMineInfoCommand";
            case 1912: return "DGGetAssistAwardCommand";
            case 1913: return "GetDGRecordCommand";
            case 1914: return "DGRobCommand";
            case 1915: return "DGRobFinishCommand";
            case 1916: return "DGPostGetAwardCommand";
            case 1917: return "DGStatusPostCommand";

                //WorldBoss
            case 2000: return "WBSendDamageCommand";
            case 2001: return "WBPostInfoCommand";
            case 2002: return "WBPostSkillCommand";
            case 2003: return "WBGetInfoCommand";
            case 2004: return "WBPostKilledCommand";
            case 2005: return "WBPostEndCommand";
            case 2006: return "WBReviveCommand";
            case 2007: return "WBPostStartCommand";
            case 2008: return "WBStartCommand";
            case 2100: return "GetAccumulatedResInfoCommand";
            case 2101: return "GetAccumulatedResAwardCommand";
            case 2200: return "GetRedEnvelopeCommand";
            case 2301: return "GetEliteGloryAwardCommand";
            case 2302: return "BuyEliteGloryAwardCommand";
            // Written as literals, so these two cases do not follow SyncPrimitiveBegin or
            // SyncPrimitiveEnd if those constants change value.
            case 11000: return "SyncPrimitiveBegin";
            case 12000: return "SyncPrimitiveEnd";

            //ClientError
            case 20000: return "ClientErrorReport";
            case IPCServerAuth: return "IPCServerAuth";
            // Any code without a case lands here, so callers that log or concatenate the result
            // must expect null.
            default: return null;
        }
    }
}
