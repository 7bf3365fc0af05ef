#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class GameProtocolModel : TypeModel
{
    /// <summary>
    /// The types this model writes and reads, in key order: a type's index here is its key in Serialize and
    /// Deserialize.
    /// </summary>
    private readonly System.Type[] knownTypes = new System.Type[]
    {
        typeof(global::GameProtocol.__n4e354948009000152409650b),
        typeof(global::GameProtocol.ReasonEnvelope),
        typeof(global::GameProtocol.__n2f0fd1e89b8de1d57292742e),
        typeof(global::GameProtocol.__nd4ea3fc5537ce615543ea44f),
        typeof(global::GameProtocol.__n77adfc95029e73b173f60e55),
        typeof(global::GameProtocol.__nc555eab45d08845ae9f10d45),
        typeof(global::GameProtocol.__naf6e7a8f6997348343d9e0e7),
        typeof(global::GameProtocol.__n75046585de3d1d05fdf793a3),
        typeof(global::GameProtocol.__n75046585de3d1d05fdf793a3.__na8b1b4fe0930de4baff9b552),
        typeof(global::GameProtocol.__n988af319139bfea146ca2abd),
        typeof(global::GameProtocol.__nb80d00ff2021d295c1d7ac48),
        typeof(global::GameProtocol.__n167fa3bd837a7c1db48f1fdd),
        typeof(global::GameProtocol.__n88a570240d07fd1ed883b7b9),
        typeof(global::GameProtocol.__n0c5490ca2f6d61c2d410e790),
        typeof(global::GameProtocol.__n54468dbf4fa476a33fda4626),
        typeof(global::GameProtocol.__nee3747da99ef96634d147b4b),
        typeof(global::GameProtocol.__nee3747da99ef96634d147b4b.__n2ecc640698d4b261e06ed01d),
        typeof(global::GameProtocol.__n434437dd2e551013d4d24b6c),
        typeof(global::GameProtocol.__nd4742fc9b7592275e32b20f7),
        typeof(global::GameProtocol.__ncde0a477c1bd5d1169068fae),
        typeof(global::GameProtocol.__n7a4f21b2c6b9c69afb76b227),
        typeof(global::GameProtocol.__n7a4f21b2c6b9c69afb76b227.__n8d5e7ecfce08e1f05caf21a2),
        typeof(global::GameProtocol.__nf700d2c90e33a34b079f7004),
        typeof(global::GameProtocol.__ncf13d96a83a46484f881f389),
        typeof(global::GameProtocol.__ncf13d96a83a46484f881f389.__n83cc0c779806c41457a9e876),
        typeof(global::GameProtocol.__ne049042885f55a69bb497828),
        typeof(global::GameProtocol.__n6e708a45221ae89ebdacccf4),
        typeof(global::GameProtocol.__n864eaceabbeec03b16ec5ee4),
        typeof(global::GameProtocol.__n537587babf76979b6002f99f),
        typeof(global::GameProtocol.__n5a76dbaebb3881519a07ef72),
        typeof(global::GameProtocol.__n7f5465b4bea12e7c94f8ff2e),
        typeof(global::GameProtocol.__nb733dd90414d2265835f29ce),
        typeof(global::GameProtocol.__n30f3eb204192f8496e6b3b83),
        typeof(global::GameProtocol.__n5ed9f33e4b004682e03bed14),
        typeof(global::GameProtocol.__nd8f68e8a6cc3911d489ff301),
        typeof(global::GameProtocol.__n27e585329a694b76ebd58676),
        typeof(global::GameProtocol.__naa891924644baa2b5f8d6179),
        typeof(global::GameProtocol.__n0d8956e2d0bb1d75564b4539),
        typeof(global::GameProtocol.__n0d8956e2d0bb1d75564b4539.__nba2aef4e8af127c8f0356848),
        typeof(global::GameProtocol.__n3583fc672f8bba139cdb6f8a),
        typeof(global::GameProtocol.__n9b0d9ea2b13953454052944b),
        typeof(global::GameProtocol.__n556fc67dccaa745d4770d698),
        typeof(global::GameProtocol.__n66806e6bfd5c3974eb85ebbb),
        typeof(global::GameProtocol.__n52b8ce9529783f5de541b487),
        typeof(global::GameMessages.WorldSnapshot),
        typeof(global::GameMessages.PingMessage),
        typeof(global::GameProtocol.Coordinates),
        typeof(global::GameProtocol.Dimensions),
        typeof(global::GameProtocol.__n0b2971bb3cda0c3dbef0deb1),
        typeof(global::GameMessages.EmptyMessage4),
        typeof(global::GameProtocol.EmptyRequest2),
        typeof(global::GameProtocol.Velocity),
        typeof(global::GameProtocol.Identifier),
        typeof(global::GameMessages.FlagReply2),
        typeof(global::GameProtocol.__n24425aff3642fda4c9e82267),
        typeof(global::GameProtocol.__n8f70197b722fb84a9fc81172),
        typeof(global::GameProtocol.__nb03d131b284ae9559b9c9434),
        typeof(global::GameProtocol.__nce43ee4403938454977cd110),
        typeof(global::GameProtocol.__ne8c6c784e5a68b6a25c2d9a6),
        typeof(global::GameProtocol.__n51b05cecae8a29507731d305),
        typeof(global::GameMessages.EmptyRequest),
        typeof(global::GameProtocol.StringListMessage),
        typeof(global::GameProtocol.IntMessage),
        typeof(global::GameMessages.ValueMessage2),
        typeof(global::GameProtocol.CodeMessage2),
        typeof(global::GameMessages.MailBatch),
        typeof(global::GameProtocol.TimestampedValue),
        typeof(global::GameMessages.RosterInfo),
        typeof(global::GameProtocol.SequencedMessage),
        typeof(global::GameProtocol.CountersMessage),
        typeof(global::GameProtocol.IdPairMessage2),
        typeof(global::GameProtocol.SingleIntMessage),
        typeof(global::GameProtocol.CountedIdMessage),
        typeof(global::GameProtocol.ValueMessage),
        typeof(global::GameProtocol.QuintetMessage),
        typeof(global::GameProtocol.CodeMessage),
        typeof(global::GameMessages.EmptyMessage),
        typeof(global::GameProtocol.MarkerMessage),
        typeof(global::GameMessages.TextMessage),
        typeof(global::GameProtocol.SextetMessage),
        typeof(global::GameMessages.EmptyMessage3),
        typeof(global::GameProtocol.StatsMessage),
        typeof(global::GameMessages.TimeReply),
        typeof(global::GameMessages.CountInfo),
        typeof(global::GameMessages.PlayerInfoReply),
        typeof(global::GameMessages.LoginReply2),
        typeof(global::GameMessages.IdList),
        typeof(global::GameProtocol.MixedListMessage),
        typeof(global::GameMessages.FlagRecord),
        typeof(global::GameProtocol.CounterMessage2),
        typeof(global::GameProtocol.ListBearingMessage),
        typeof(global::GameProtocol.NestedListMessage),
        typeof(global::GameProtocol.NestedListMessage.PairEntry),
        typeof(global::GameProtocol.SizedIntMessage),
        typeof(global::GameProtocol.TextListMessage),
        typeof(global::GameMessages.EmptyMessage2),
        typeof(global::GameProtocol.Int32Message),
        typeof(global::GameProtocol.IdTextMessage),
        typeof(global::GameProtocol.EmptyEnvelope),
        typeof(global::GameMessages.FlagUpdate),
        typeof(global::GameProtocol.EmptyRecord),
        typeof(global::GameProtocol.IntValueMessage),
        typeof(global::GameProtocol.SixFieldMessage),
        typeof(global::GameProtocol.NestedItemsMessage),
        typeof(global::GameMessages.PlayerProfile3),
        typeof(global::GameProtocol.__n34a6225b83a638ed08f01ecd),
        typeof(global::GameProtocol.__n75a11da44c802486bc6f6564),
        typeof(global::GameProtocol.__nbe1f70063a010055d00f83bb),
        typeof(global::GameProtocol.__ned804b775aa34afd5d7e38e5),
        typeof(global::GameProtocol.__n907e1e843d8263c0981a226a),
        typeof(global::GameProtocol.__n5b99193246c9fab889620a7f),
        typeof(global::GameProtocol.CounterRecord),
        typeof(global::GameProtocol.FlagRecord),
        typeof(global::GameProtocol.StatusRecord),
        typeof(global::GameProtocol.RoomStatus),
        typeof(global::GameProtocol.PlayerState2),
        typeof(global::GameProtocol.TimeStamp),
        typeof(global::GameProtocol.ScoreSnapshot),
        typeof(global::GameProtocol.TimedRecord),
        typeof(global::GameMessages.StateSnapshot),
        typeof(global::GameProtocol.CountedRecord),
        typeof(global::GameProtocol.PairRecord),
        typeof(global::GameProtocol.StatsRecord),
        typeof(global::GameProtocol.TaggedRecord),
        typeof(global::GameMessages.GuildMessage),
        typeof(global::GameProtocol.SwappedPairRecord),
        typeof(global::GameProtocol.__n6d7b54f0ec7443b5090dc85a),
        typeof(global::GameProtocol.__n551f346da20d102527507e36),
        typeof(global::GameProtocol.__nace2f803026668b66bf08686),
        typeof(global::GameProtocol.__n1caf79a37337b53c4f3ae0d0),
        typeof(global::GameProtocol.__nad007c5c39db8f02734805c4),
        typeof(global::GameProtocol.__n0ce3940bebf2b22a5d2108ec),
        typeof(global::GameProtocol.__n6f7ede00fead96f7cefe77e6),
        typeof(global::GameProtocol.__nb59853b60c2016ea3ce197b2),
        typeof(global::GameProtocol.__n1ab08884911f843c3b80db60),
        typeof(global::GameProtocol.__n6456cfef01e1298d66c83f01),
        typeof(global::GameProtocol.__n4b3ad3a092aaa00fb3f57db4),
        typeof(global::GameProtocol.__n2bc88c94aea0ca2beb655111),
        typeof(global::GameProtocol.__n91eec9f9e2ad2a65cee124b7),
        typeof(global::GameProtocol.CounterTable),
        typeof(global::GameProtocol.CounterTable.__n1d2e36c0b4cdd850e7b387b3),
        typeof(global::GameProtocol.CounterTable.__nca48add3f02da5be26aadd79),
        typeof(global::GameProtocol.CounterTable.CounterPair),
        typeof(global::GameProtocol.Metrics),
        typeof(global::GameMessages.PlayerProfile5),
        typeof(global::GameProtocol.SquadRoster),
        typeof(global::GameMessages.Bounds),
        typeof(global::GameProtocol.Position),
        typeof(global::GameProtocol.__n403b038ed432e940e9c04d2e),
        typeof(global::GameProtocol.__nc7b99f1c681eaad2096f54c0),
        typeof(global::GameProtocol.__ne888e99ae9652edf96542ce7),
        typeof(global::GameProtocol.__n6b6daa8334bbcc8f6b5906b6),
        typeof(global::GameProtocol.__n9385514d971afeefb74d9e1a),
        typeof(global::GameProtocol.__ndb7e41204b0ea6cb933dfc1c),
        typeof(global::GameProtocol.__nb8bb74ad7ace7895f89696e6),
        typeof(global::GameProtocol.__n8d1e2e247754cf23af99ac5f),
        typeof(global::GameProtocol.__nf14d0b72b8bd9edd441c881b),
        typeof(global::GameMessages.RankingBoard),
        typeof(global::GameMessages.RankingBoard.RankEntry),
        typeof(global::GameProtocol.__n8cbe9b40a9caad8751f0d148),
        typeof(global::GameProtocol.__n330f727f4b59150983aa6292),
        typeof(global::GameProtocol.__nfbc5bc32805d29f815000497),
        typeof(global::GameMessages.BattleResult),
        typeof(global::GameProtocol.EmptyMessage5),
        typeof(global::GameProtocol.ScoreRecord2),
        typeof(global::GameProtocol.PositionUpdate),
        typeof(global::GameMessages.PlayerInfo3),
        typeof(global::GameProtocol.EmptyPacket),
        typeof(global::GameMessages.ServerInfoMessage),
        typeof(global::GameProtocol.IntPairMessage),
        typeof(global::GameProtocol.IdPairMessage),
        typeof(global::GameMessages.PlayerDataMessage),
        typeof(global::GameMessages.ComplexRecord),
        typeof(global::GameProtocol.IntListMessage),
        typeof(global::GameProtocol.ScoreListMessage),
        typeof(global::GameProtocol.IdListMessage),
        typeof(global::GameProtocol.NamedMessage),
        typeof(global::GameProtocol.__n453c5964ad7110b8e05e51d3),
        typeof(global::GameProtocol.__n5ea6d85d0fbe5fe428c0ac09),
        typeof(global::GameProtocol.__n5ea6d85d0fbe5fe428c0ac09.__n9eefa461c6e7babd740914c9),
        typeof(global::GameProtocol.__n22bc4de3a478ac1fc40d8817),
        typeof(global::GameProtocol.__ncbc2e44043c8b5adad4fc1a9),
        typeof(global::GameProtocol.__nab34c342b3b99152861b162b),
        typeof(global::GameProtocol.__n6bd92ceb13f2f8646af0b964),
        typeof(global::GameProtocol.__n6bd92ceb13f2f8646af0b964.__n1e663005acad0bb6b5e951ce),
        typeof(global::GameProtocol.__na8d5dd63fba471ebcb1f3e8f),
        typeof(global::GameProtocol.__n48a107005a3501ec9657e995),
        typeof(global::GameProtocol.__ne0c06eba2f471b2fd8b6b4c8),
        typeof(global::GameProtocol.__n34a6d9e79e0e668b4d0283fa),
        typeof(global::GameProtocol.__naa41ac85f24472e7b23a6429),
        typeof(global::GameProtocol.__naa41ac85f24472e7b23a6429.__n64e12dc33ecb4e546cc10136),
        typeof(global::GameProtocol.__nd888cef627ee1175f77b7e07),
        typeof(global::GameProtocol.__n3d12df6b5f3d1d6a649ac02d),
        typeof(global::GameProtocol.__n6cd1a1a840a03e7e590161f9),
        typeof(global::GameProtocol.__nc42522128b49193de8cd45d8),
        typeof(global::GameProtocol.__na278fcf5fb0aa30f8eaff61b),
        typeof(global::GameProtocol.__nd41ab920863795a707bd1797),
        typeof(global::GameProtocol.__n99f13aa2f47a9490ac8aa878),
        typeof(global::GameProtocol.__ne52a17ac92fe77c8d553d5a4),
        typeof(global::GameProtocol.__nef6cbd2161eaea7943ce8693),
        typeof(global::GameProtocol.__n4d7b3ef7300acf70c892d832),
        typeof(global::GameProtocol.__n70e34c863b2cd26829ca7eaf),
        typeof(global::GameProtocol.__n76041893ded822cad95e7825),
        typeof(global::GameProtocol.__n7c2f2290b282a9630f38a244),
        typeof(global::GameProtocol.__n5c6037e17112ad2502ced33a),
        typeof(global::GameProtocol.__nf9535535516e208e35e9c0e7),
        typeof(global::GameProtocol.__n58f7b0780592032e4d8602a3),
        typeof(global::GameProtocol.__n7060584c3e59f0b2f12f34aa),
        typeof(global::GameProtocol.__n7e80fcd9a404d52be6cb6a0e),
        typeof(global::GameProtocol.__n2e02f7288d8ba05c1d03e7f5),
        typeof(global::GameProtocol.__nd06f5aa956644f69c80b9236),
        typeof(global::GameProtocol.__n52ea4c3bb569c1f05997042a),
        typeof(global::GameProtocol.__nc04b5bb1a5b2eb3e9cd48054),
        typeof(global::GameMessages.Effect),
        typeof(global::GameMessages.UnitInfo2),
        typeof(global::GameProtocol.__na352b1a99ea9f8e7a2db9014),
        typeof(global::GameProtocol.__n951a5261ad98036aba4de65a),
        typeof(global::GameProtocol.__nddc33e37775dda87f02e504e),
        typeof(global::GameProtocol.__n12817a5c94a1c41ccc6fa011),
        typeof(global::GameProtocol.__nad2419214b0cb1ebf71c7a0e),
        typeof(global::GameProtocol.__n6f8a0b8c21586537fc32110f),
        typeof(global::GameMessages.CharacterStats),
        typeof(global::GameProtocol.__nc79b932e1e1da3c0e098e5ad),
        typeof(global::GameMessages.ItemInfo),
        typeof(global::GameMessages.AccountInfo2),
        typeof(global::GameProtocol.__n34d9ef9208d1b26bc3c7c614),
        typeof(global::GameProtocol.__n4a095b18e3bbcbddb68389e0),
        typeof(global::GameProtocol.__n730cf5cef8fe9097fe1f450c),
        typeof(global::GameMessages.ItemEntry),
        typeof(global::GameProtocol.__n8d7f7d4d96368539325e532f),
        typeof(global::GameProtocol.__n1e2eadba7fb98449151906ce),
        typeof(global::GameProtocol.__ne7d8059f4dab08d0644e81d8),
        typeof(global::GameProtocol.__nbd6e29718aa3b7dd0d1df56c),
        typeof(global::GameProtocol.__n62c5e5f8411632eb7f39af42),
        typeof(global::GameProtocol.__n8553b42f632bfb7fa1f436ce),
        typeof(global::GameProtocol.__nee9040f65c341855e070ff43),
        typeof(global::GameProtocol.__n3da5c199770b6698291ece54),
        typeof(global::GameProtocol.__n14c85afd45ee6028313acea4),
        typeof(global::GameProtocol.__nc3cc23dd4a7202e19f344b6a),
        typeof(global::GameProtocol.__n452ba1ddef80246c48be7690),
        typeof(global::GameProtocol.__n9652595f37edd08c51dfa265),
        typeof(global::GameProtocol.__ndffc5883aeb580c84ea339b2),
        typeof(global::GameProtocol.ReasonMessage),
        typeof(global::GameProtocol.__n7cb7c4547cf2653590d7a9ac),
        typeof(global::GameProtocol.ActionCodes),
        typeof(global::GameProtocol.SEndWarResultResponse),
        typeof(global::GameProtocol.SNServiceInCityMemberChange),
        typeof(global::GameProtocol.__n4a64a107f0cb32536e5bce6c),
        typeof(global::GameProtocol.SFriendListResponse),
        typeof(global::GameMessages.Dimensions2),
        typeof(global::GameProtocol.__ndf5a59a3fc11519aaa5e9566),
        typeof(global::GameProtocol.__ndf5a59a3fc11519aaa5e9566.__n57a811f1ed181bb2fd2786c1),
        typeof(global::GameProtocol.__nd2b626dae0c97499d0cc2bdc),
        typeof(global::GameProtocol.__n170f7f9197ab92fa15a0a1ab),
        typeof(global::GameMessages.TeamInfo),
        typeof(global::GameMessages.TeamInfo.TeamMember),
        typeof(global::GameMessages.ValueMessage),
        typeof(global::GameMessages.ResultInfo),
        typeof(global::GameProtocol.SNPacketBuildHeroResponse),
        typeof(global::GameProtocol.SNBuildingEnchantResponse),
        typeof(global::GameProtocol.SNBuildingWithdrawResponse),
        typeof(global::GameProtocol.SNPacketUnitChildObject),
        typeof(global::GameProtocol.SNPacketRetryBuildResponse),
        typeof(global::GameProtocol.SNBuyCashShieldResponse),
        typeof(global::GameProtocol.SNCancelBuildBuildingResponse),
        typeof(global::GameProtocol.SNCancelChangeAIObjectResponse),
        typeof(global::GameProtocol.SNCancelUpgradeGachaItemResponse),
        typeof(global::GameProtocol.SNChangeAIObjectResponse),
        typeof(global::GameProtocol.SNChangeGuildStateServerSend),
        typeof(global::GameProtocol.SNChatJoinResponse),
        typeof(global::GameProtocol.SNChatListResponse),
        typeof(global::GameProtocol.SNChatMessageServerSend),
        typeof(global::GameProtocol.SNChatMessageResponse),
        typeof(global::GameProtocol.SNChatMoveResponse),
        typeof(global::GameProtocol.__n0150db2f57f465a132223652),
        typeof(global::GameProtocol.SNPacketCheat),
        typeof(global::GameProtocol.__ne492ba2583428d98c712a540),
        typeof(global::GameProtocol.SNGuildUnitSendTroopResponse),
        typeof(global::GameProtocol.__n430c0c4e4652189800774c57),
        typeof(global::GameProtocol.SNDefenseResultResponse),
        typeof(global::GameProtocol.SNDefenseResultResponse.__nbe6554d953b60391e44550af),
        typeof(global::GameProtocol.__n29562390b2d654a415390612),
        typeof(global::GameProtocol.__n3c71c1a61228bd976f7a3e0f),
        typeof(global::GameProtocol.SNDirectEventListResponse),
        typeof(global::GameProtocol.SNDirectEventListResponse.__nfdd13a0e89ad611dd149566d),
        typeof(global::GameProtocol.SNDirectEventListResponse.__n6f6fd8e92a9e76e81324d5db),
        typeof(global::GameProtocol.SNDirectEventListResponse.__n80416d354a8d496f8fa74c5b),
        typeof(global::GameProtocol.PROTOCOL_SN_EDIT_BUILDING_RES),
        typeof(global::GameProtocol.SNEndBuildBuildingResponse),
        typeof(global::GameProtocol.SNEndChangeAIObjectResponse),
        typeof(global::GameProtocol.SEndFriendResponse),
        typeof(global::GameProtocol.SNEndHeroSleepResponse),
        typeof(global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RES),
        typeof(global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RESULT_RES),
        typeof(global::GameProtocol.SEndReplayResponse),
        typeof(global::GameProtocol.SNUnknownErrorCodeCheckResponse),
        typeof(global::GameProtocol.SNEndUpgradeBuildingResponse),
        typeof(global::GameProtocol.SNEndUpgradeBuildingResponse.__nc34a0b4e6f1297c63e046fcd),
        typeof(global::GameProtocol.SNEndUpgradeGachaItemResponse),
        typeof(global::GameProtocol.SEndWarResponse),
        typeof(global::GameProtocol.SNEndWarRewardResponse),
        typeof(global::GameProtocol.SNEndWithdrawResponse),
        typeof(global::GameProtocol.SNEnemyStateResponse),
        typeof(global::GameProtocol.SNEnvObjectCheckResponse),
        typeof(global::GameProtocol.SNEnvObjectRemoveCompleteResponse),
        typeof(global::GameProtocol.SNEnvObjectRemoveResponse),
        typeof(global::GameProtocol.SNResetPingPongTimeResponse),
        typeof(global::GameProtocol.SNEventEndServerSend),
        typeof(global::GameProtocol.__n48986d85f8c0a0601ef7c44a),
        typeof(global::GameProtocol.SNEventStartRequest),
        typeof(global::GameProtocol.SNEventStartServerSend),
        typeof(global::GameProtocol.SNForceLogoutServerSend),
        typeof(global::GameProtocol.PROTOCOL_SN_GACHA_ITEM_LIST_SERVER_SEND),
        typeof(global::GameProtocol.SNGachaItemUpExpResponse),
        typeof(global::GameProtocol.SNGetChatRoomIdServerSend),
        typeof(global::GameProtocol.PROTOCOL_SN_GET_CLEAR_PVE_MAP_LIST_RES),
        typeof(global::GameProtocol.SNGetFriendsGameInfoResponse),
        typeof(global::GameProtocol.SNGetFriendsGameInfoResponse.__na8cb50bcfab3e40c0b1e5c89),
        typeof(global::GameProtocol.SNGetMyGuildLeagueResonse),
        typeof(global::GameProtocol.SNGetMyGuildLeagueResonse.__n6ad5e2ca49baf38ed23255a6),
        typeof(global::GameProtocol.__ne46547bc05b1d4fd1cba7bae),
        typeof(global::GameProtocol.SNGetRemainedCashServerSend),
        typeof(global::GameProtocol.SNUnitBuildResponse),
        typeof(global::GameProtocol.SNGradeUpGachaItemResponse),
        typeof(global::GameProtocol.__nc1d6126f82e0c9693fa673c4),
        typeof(global::GameProtocol.SNGuildApprovalServerSend),
        typeof(global::GameProtocol.SNGuildCreateResponse),
        typeof(global::GameProtocol.SNGuildDelegateAuthorityResponse),
        typeof(global::GameProtocol.SNGuildGrantAuthorityResponse),
        typeof(global::GameProtocol.SNGuildInviteAcceptServerSendResponse),
        typeof(global::GameProtocol.SNGuildInviteResponse),
        typeof(global::GameProtocol.SNGuildJoinResponse),
        typeof(global::GameProtocol.SNGuildKickMemberResponse),
        typeof(global::GameProtocol.SNGuildLeaveResponse),
        typeof(global::GameProtocol.SNGuildManagementResponse),
        typeof(global::GameProtocol.SNGuildMemberListResponse),
        typeof(global::GameProtocol.SNGuildMessageListServerSend),
        typeof(global::GameProtocol.SNGuildRandomListResponse),
        typeof(global::GameProtocol.SNGuildRankingListResponse),
        typeof(global::GameProtocol.SNGuildReceiveTroopServerSend),
        typeof(global::GameProtocol.__n0473cd25797cf73bdd04c61a),
        typeof(global::GameProtocol.SNGuildSearchListResponse),
        typeof(global::GameProtocol.SNGuildSendTroopResponse),
        typeof(global::GameProtocol.SNGuildSendTroopServerSend),
        typeof(global::GameProtocol.SNGuildSimpleInfoResponse),
        typeof(global::GameProtocol.SNEndUnitBuildResponse),
        typeof(global::GameProtocol.SNSNImmediatelyAllHeroSleepResponse),
        typeof(global::GameProtocol.SNGuildVisitPlayerResponse),
        typeof(global::GameProtocol.SNHeroBuffSkillClearResponse),
        typeof(global::GameProtocol.SNHeroBuffSkillEnchantResponse),
        typeof(global::GameProtocol.SNHeroBuffSkillEquipResponse),
        typeof(global::GameProtocol.SNHeroListResponse),
        typeof(global::GameProtocol.SNServiceInGameNoticeServerSend),
        typeof(global::GameProtocol.SNImmediatelyBuildBuildingResponse),
        typeof(global::GameProtocol.SNImmediatelyBuildBuildingResponse.__n1d862ab0c2c6246bdfa5a7e5),
        typeof(global::GameProtocol.SNImmediatelyChangeAIObjectResponse),
        typeof(global::GameProtocol.SNImmediatelyHeroSleepResponse),
        typeof(global::GameProtocol.SNCpiGiftServerSend),
        typeof(global::GameProtocol.SNImmediatelyUpgradeGachaItemResponse),
        typeof(global::GameProtocol.SNInviteFriendResponse),
        typeof(global::GameProtocol.SNLevelupNoticeServerSend),
        typeof(global::GameMessages.PlayerProfile2),
        typeof(global::GameMessages.PlayerProfile2.HeroData),
        typeof(global::GameMessages.PlayerProfile2.MissionData),
        typeof(global::GameMessages.PlayerProfile2.AchievementData),
        typeof(global::GameProtocol.SNPacketLoadReplayResponse),
        typeof(global::GameProtocol.SNMailBoxListResponse),
        typeof(global::GameProtocol.SNMailConfirmResponse),
        typeof(global::GameProtocol.SNMailEventRewardServerSend),
        typeof(global::GameProtocol.SNMissionCompleteServerSend),
        typeof(global::GameProtocol.SNMissionListResponse),
        typeof(global::GameProtocol.SNMissionRewardResponse),
        typeof(global::GameProtocol.SMoveBuildingResponse),
        typeof(global::GameProtocol.SNMoveMultiWallResponse),
        typeof(global::GameProtocol.__n376c8353f8b69e84c3a7f00e),
        typeof(global::GameProtocol.__n22b41171273d13ac2bdb0b96),
        typeof(global::GameProtocol.__nf36a1756634f1e6665ec124d),
        typeof(global::GameProtocol.__n7eb70257593da06f682a3ddd),
        typeof(global::GameProtocol.__n52b0030b43d9ad34047ec088),
        typeof(global::GameProtocol.__n616ce4aa8a5d46a317c452af),
        typeof(global::GameProtocol.__nce450ce86e9a9f5c0e100236),
        typeof(global::GameProtocol.__ncfcd18a4bee40ee5fa17e76f),
        typeof(global::GameProtocol.__n82cb0b6c8239aa1dad7532c6),
        typeof(global::GameProtocol.__na8bbf6f4735ec9f7f78372df),
        typeof(global::GameProtocol.__ne16f1596201850fd4a63680b),
        typeof(global::GameProtocol.__n4fa6a745891da8c465f62189),
        typeof(global::GameProtocol.__n064b59039fc2d97b04d82933),
        typeof(global::GameProtocol.__na768f894220cdae2ac798d95),
        typeof(global::GameProtocol.__nac9e61d54eb6967e212c06aa),
        typeof(global::GameProtocol.__na55d69c8253f3bee6326d2ea),
        typeof(global::GameProtocol.__ne07b7ccc462a059149c33aed),
        typeof(global::GameProtocol.__n5b14ff9634f797f01b64af99),
        typeof(global::GameProtocol.__n4674d5929bf80d90d5d455d3),
        typeof(global::GameProtocol.__n9c9ab1903bd128857c6fee15),
        typeof(global::GameProtocol.__nd6eb61185349af5834ca3f40),
        typeof(global::GameProtocol.__n73907589101a7e8ab83178e7),
        typeof(global::GameProtocol.__n564521f665be2c789b876705),
        typeof(global::GameProtocol.__nba3d722a88cacce18f229626),
        typeof(global::GameProtocol.__n39f285e3da4228a7b8b4a901),
        typeof(global::GameProtocol.__ncb496541ddb528b03ee3e2b5),
        typeof(global::GameProtocol.__nb4094beb6bc464fe59fe3204),
        typeof(global::GameProtocol.__n0bccb20c1e6954898629a4af),
        typeof(global::GameProtocol.__n69987d9dbeb0371cd9e95af4),
        typeof(global::GameProtocol.__nb5bb0f8ed101edbd174adea3),
        typeof(global::GameProtocol.__nb4cc09a903fa62a167ff8ad0),
        typeof(global::GameProtocol.__nd8f7d74ec3a8f99d48818dd8),
        typeof(global::GameProtocol.__nab257c49c86dfd9404ee6a01),
        typeof(global::GameProtocol.__n8342d2dd00dae69e0a88c4b5),
        typeof(global::GameProtocol.__n5dc3fea3890dcf88c183a102),
        typeof(global::GameProtocol.__n653b3bb3e18ef84d5b1e8ff9),
        typeof(global::GameProtocol.SNNewMailNotifyServerSend),
        typeof(global::GameProtocol.SNoEndPveWarResultResponse),
        typeof(global::GameProtocol.SNoEndPveWarResultResponse.__nd68f7bf845d67f3870c38017),
        typeof(global::GameProtocol.SNoEndPveWarResultResponse.__nf54b6bd467e5893e66a69e5e),
        typeof(global::GameProtocol.SNoEndWarResultResponse),
        typeof(global::GameProtocol.SNoEndWarResultResponse.__na12871fee210fb8619291eae),
        typeof(global::GameProtocol.SNoEndWarResultResponse.__n36a9e7f1c95b82ffb99743e0),
        typeof(global::GameProtocol.SNPing),
        typeof(global::GameProtocol.SNPlayerRankingListResponse),
        typeof(global::GameProtocol.SNProcessGachaItemResponse),
        typeof(global::GameProtocol.SNProcessGachaItemResponse.__ned84881810218c8698a054fd),
        typeof(global::GameProtocol.PROTOCOL_SN_PROCESS_GEM_RES),
        typeof(global::GameProtocol.SNPurchaseCashResponse),
        typeof(global::GameProtocol.SNPurchaseCashSuccessServerSend),
        typeof(global::GameProtocol.SNPurchaseMedalResponse),
        typeof(global::GameProtocol.SNPurchaseResourceResponse),
        typeof(global::GameProtocol.SNPurchaseGem),
        typeof(global::GameProtocol.SNPurchaseStaminaResponse),
        typeof(global::GameProtocol.PROTOCOL_SN_READY_PVE_WAR_RES),
        typeof(global::GameProtocol.SNEquipBuildingEnchantGachaItemResponse),
        typeof(global::GameProtocol.SNReduceTimeMultiItemResponse),
        typeof(global::GameProtocol.SNReduceTimeResponse),
        typeof(global::GameProtocol.SNRegisterNicknameResponse),
        typeof(global::GameProtocol.SNRepairTrapResponse),
        typeof(global::GameProtocol.SNSetCheckSumPveMapResponse),
        typeof(global::GameProtocol.SNResetTurorialResponse),
        typeof(global::GameProtocol.SResourceCollectResponse),
        typeof(global::GameProtocol.SNRewardMedalServerSend),
        typeof(global::GameProtocol.SNRunGachaResponse),
        typeof(global::GameProtocol.SNSearchChestItemResponse),
        typeof(global::GameProtocol.SSearchEnemyResponse),
        typeof(global::GameProtocol.SSearchFriendResponse),
        typeof(global::GameProtocol.SSellBuildingResponse),
        typeof(global::GameProtocol.SNSellGachaItemResponse),
        typeof(global::GameProtocol.SNSendPresentResponse),
        typeof(global::GameProtocol.__nfa12f2b318e5a114804cac98),
        typeof(global::GameProtocol.__nfa12f2b318e5a114804cac98.__n8ee1a3c3b090eb0882d86423),
        typeof(global::GameProtocol.__n0dd2f9ec55554533547ccc61),
        typeof(global::GameProtocol.__n67216a72e1f1b6dcb822c550),
        typeof(global::GameProtocol.__n58691fae609bc279e385057c),
        typeof(global::GameProtocol.__nae965099cdcae8a879067353),
        typeof(global::GameProtocol.__n7ee0b50516caede857d357cd),
        typeof(global::GameProtocol.__n4904e5e3c557c792b04784b8),
        typeof(global::GameProtocol.__n97203c850a13dee500082b8a),
        typeof(global::GameProtocol.__n500b528834a565cfc128e199),
        typeof(global::GameProtocol.SNImmediatelyUnitBuildResponse),
        typeof(global::GameProtocol.SNSetUnitServerSend),
        typeof(global::GameProtocol.SNShopBuyItemResponse),
        typeof(global::GameProtocol.SSavePveWorldResponse),
        typeof(global::GameProtocol.SNStartEditModeResponse),
        typeof(global::GameProtocol.PROTOCOL_SN_START_PVE_WAR_RES),
        typeof(global::GameProtocol.SStartWarResponse),
        typeof(global::GameProtocol.__n34edfdfc2088c063a0424caf),
        typeof(global::GameProtocol.__n0d95dedc99951bc847fe9999),
        typeof(global::GameProtocol.__n421dd6c30feb9149b349ae67),
        typeof(global::GameProtocol.__n1b47e3acf9cd496936430df4),
        typeof(global::GameProtocol.SNTutorialGetTypeResponse),
        typeof(global::GameProtocol.SNTutorialMaterialServerSend),
        typeof(global::GameProtocol.SNTutorialStartTypeResponse),
        typeof(global::GameProtocol.SNRecvCpiGiftResponse),
        typeof(global::GameProtocol.SNGetServerPveMapResponse),
        typeof(global::GameProtocol.SNUpgradeBuidingEnchantItemResponse),
        typeof(global::GameProtocol.SNPacketUpgradeBuildingResponse),
        typeof(global::GameProtocol.SNUpgradeGachaItemResponse),
        typeof(global::GameProtocol.SNUpgradeMultiWallResponse),
        typeof(global::GameProtocol.SNUpgradeUnitResponse),
        typeof(global::GameProtocol.SNUserLeagueListResponse),
        typeof(global::GameProtocol.SVisitFriendResponse),
        typeof(global::GameProtocol.__n9d1e0e2d9459d06523ad13e2),
        typeof(global::GameProtocol.LoginCodes),
        typeof(global::GameProtocol.__n7a53cc5deb60512f3dacacc7),
        typeof(global::GameProtocol.__nd26b715881de3752c4e857a1),
        typeof(global::GameProtocol.__nf94d7226f46fe9ddfec9f135),
        typeof(global::GameProtocol.__necabcf9456f655b8133caeb0),
        typeof(global::GameMessages.EntryList),
        typeof(global::GameMessages.EntryList.Entry),
        typeof(global::GameProtocol.HashMessage),
        typeof(global::GameProtocol.TicksMessage),
        typeof(global::GameProtocol.NestedItem),
        typeof(global::GameProtocol.ReasonEnvelope.Reason),
        typeof(global::GameProtocol.RET),
        typeof(global::GameProtocol.ReasonMessage.Reason),
        typeof(global::GameProtocol.ActionCodes.RET),
        typeof(global::GameProtocol.LoginCodes.RET),
        typeof(global::GameProtocol.BUILDINGWITHDRAW_cs_REQ),
        typeof(global::GameProtocol.BUILDING_ENCHANT_cs_REQ),
        typeof(global::GameProtocol.BUILD_BUILDING_cs_REQ),
        typeof(global::GameProtocol.BUILD_CANCELBUILD_cs_REQ),
        typeof(global::GameProtocol.BUILD_REDUCEFINISHTIME_cs_REQ),
        typeof(global::GameProtocol.BUILD_UPGRADELEVEL_cs_REQ),
        typeof(global::GameProtocol.BUYCASHSHIELD_cs_REQ),
        typeof(global::GameProtocol.BUYGEM_cs_REQ),
        typeof(global::GameProtocol.BUYRESOURCE_cs_REQ),
        typeof(global::GameProtocol.SELLBUILDING_cs_REQ),
        typeof(global::GameProtocol.CANCELCONTINENTCASTLECHANGE_cs_REQ),
        typeof(global::GameProtocol.CANCELUPGRADEGACHAITEM_cs_REQ),
        typeof(global::GameProtocol.CHATJOIN_cs_REQ),
        typeof(global::GameProtocol.CHATLIST_cs_REQ),
        typeof(global::GameProtocol.CHATMESSAGE_cs_REQ),
        typeof(global::GameProtocol.CHATMOVE_cs_REQ),
        typeof(global::GameProtocol.CHEAT_cs_REQ),
        typeof(global::GameProtocol.COMBATDESTRUCTSUCCESS_cs_REQ),
        typeof(global::GameProtocol.COMBATRESULT_cs_REQ),
        typeof(global::GameProtocol.CONFIRMREPORT_cs_REQ),
        typeof(global::GameProtocol.CONSIGNSOLDER_cs_REQ),
        typeof(global::GameProtocol.CONTINENTCASTLECHANGE_cs_REQ),
        typeof(global::GameProtocol.DIRECTEVENTLIST_cs_REQ),
        typeof(global::GameProtocol.DUNGEONENT_cs_REQ),
        typeof(global::GameProtocol.EDITBUILDING_cs_REQ),
        typeof(global::GameProtocol.ENDBUILDBUILDING_cs_REQ),
        typeof(global::GameProtocol.ENDCONTINENTCASTLECHANGE_cs_REQ),
        typeof(global::GameProtocol.ENDFRIEND_cs_REQ),
        typeof(global::GameProtocol.ENDHEROSLEEP_cs_REQ),
        typeof(global::GameProtocol.ENDPVEWAR_RESULT_cs_REQ),
        typeof(global::GameProtocol.ENDPVEWAR_cs_REQ),
        typeof(global::GameProtocol.ENDUPGRADEBUILDING_cs_REQ),
        typeof(global::GameProtocol.ENDUPGRADEGACHAITEM_cs_REQ),
        typeof(global::GameProtocol.ENDWAR_cs_REQ),
        typeof(global::GameProtocol.ENDWITHDRAW_cs_REQ),
        typeof(global::GameProtocol.END_EXTEND_UNITS_cs_REQ),
        typeof(global::GameProtocol.END_UNIT_BUILD_cs_REQ),
        typeof(global::GameProtocol.FRIENDGAMEINFO_cs_REQ),
        typeof(global::GameProtocol.FRIENDLIST_cs_REQ),
        typeof(global::GameProtocol.GACHACOLLECTION_cs_REQ),
        typeof(global::GameProtocol.GACHAITEMUPEXP_cs_REQ),
        typeof(global::GameProtocol.GETFRIENDHERO_cs_REQ),
        typeof(global::GameProtocol.GETPVECLEAREDMAP_cs_REQ),
        typeof(global::GameProtocol.GETSERVERPVEMAP_cs_REQ),
        typeof(global::GameProtocol.GRADEUPGACHAITEM_cs_REQ),
        typeof(global::GameProtocol.GUILDRANKING_cs_REQ),
        typeof(global::GameProtocol.GUILDSIMPLE_cs_REQ),
        typeof(global::GameProtocol.GUILD_DELEGATE_AUTHORITY_cs_REQ),
        typeof(global::GameProtocol.GUILD_GRANT_AUTHORITY_cs_REQ),
        typeof(global::GameProtocol.GUILD_INVITE_cs_REQ),
        typeof(global::GameProtocol.GUILD_JOIN_cs_REQ),
        typeof(global::GameProtocol.GUILD_KICK_cs_REQ),
        typeof(global::GameProtocol.GUILD_LEADEVE_cs_REQ),
        typeof(global::GameProtocol.GUILD_MANAGEMENT_cs_REQ),
        typeof(global::GameProtocol.GUILD_MEMBER_LIST_cs_REQ),
        typeof(global::GameProtocol.GUILD_RANDOMLIST_cs_REQ),
        typeof(global::GameProtocol.GUILD_SEARCH_cs_REQ),
        typeof(global::GameProtocol.GUILD_SENDTROOP_cs_REQ),
        typeof(global::GameProtocol.GUILD_UNITSENDTROOP_cs_REQ),
        typeof(global::GameProtocol.GUILD_VISIT_PLAYER_cs_REQ),
        typeof(global::GameProtocol.HEROBUFFCLEAR_cs_REQ),
        typeof(global::GameProtocol.HEROBUFFENCHANT_cs_REQ),
        typeof(global::GameProtocol.HEROBUFFEQUIP_cs_REQ),
        typeof(global::GameProtocol.HEROSLEEP_cs_REQ),
        typeof(global::GameProtocol.IMMEDIATELYALLHEROSLEEP_cs_REQ),
        typeof(global::GameProtocol.IMMEDIATELYCONTINENTCASTLECHANGE_cs_REQ),
        typeof(global::GameProtocol.IMMEDIATELYHEROSLEEP_cs_REQ),
        typeof(global::GameProtocol.IMMEDIATELYUPGRADEGACHAITEM_cs_REQ),
        typeof(global::GameProtocol.IMMEDIATELY_UNIT_BUILD_cs_REQ),
        typeof(global::GameProtocol.LOADPLAYER_cs_REQ),
        typeof(global::GameProtocol.LOADWARINFO_cs_REQ),
        typeof(global::GameProtocol.MISSIONLIST_cs_REQ),
        typeof(global::GameProtocol.MISSIONREWARD_cs_REQ),
        typeof(global::GameProtocol.MOVEMULTIWALL_cs_REQ),
        typeof(global::GameProtocol.MYGUILDLEAGUE_cs_REQ),
        typeof(global::GameProtocol.NEXTSTAGE_cs_REQ),
        typeof(global::GameProtocol.OPENWALL_cs_REQ),
        typeof(global::GameProtocol.PING_cs_REQ),
        typeof(global::GameProtocol.PLAYERRANKING_cs_REQ),
        typeof(global::GameProtocol.PROCESSGEM_cs_REQ),
        typeof(global::GameProtocol.PURCHASE_CASH_cs_REQ),
        typeof(global::GameProtocol.PURCHASE_MEDAL_cs_REQ),
        typeof(global::GameProtocol.PURCHASE_STAMINA_cs_REQ),
        typeof(global::GameProtocol.PVEDIEUNITRESULT_cs_REQ),
        typeof(global::GameProtocol.PVPCHARM_cs_REQ),
        typeof(global::GameProtocol.READYPVEWAR_cs_REQ),
        typeof(global::GameProtocol.REDUCETIMEMULTIITEM_cs_REQ),
        typeof(global::GameProtocol.REDUCETIME_cs_REQ),
        typeof(global::GameProtocol.REGISTERFRIEND_cs_REQ),
        typeof(global::GameProtocol.REMOVEENVOBJECTCOMPLETE_cs_REQ),
        typeof(global::GameProtocol.REMOVEENVOBJECT_cs_REQ),
        typeof(global::GameProtocol.REPAIR_TRAP_cs_REQ),
        typeof(global::GameProtocol.REPLAYEND_cs_REQ),
        typeof(global::GameProtocol.REPLAYLIST_cs_REQ),
        typeof(global::GameProtocol.REPORTLIST_cs_REQ),
        typeof(global::GameProtocol.REQENVOBJECTCHECK_cs_REQ),
        typeof(global::GameProtocol.REQUEST_CREATE_cs_REQ),
        typeof(global::GameProtocol.REQUEST_FRIEND_INVITE_cs_REQ),
        typeof(global::GameProtocol.REQUEST_FRIEND_STATUS_cs_REQ),
        typeof(global::GameProtocol.REQUEST_REGISTER_NICKNAME_cs_REQ),
        typeof(global::GameProtocol.RESETPINGPONGTIMER_cs_REQ),
        typeof(global::GameProtocol.RESETTUTORIAL_cs_REQ),
        typeof(global::GameProtocol.RESPONSE_EVENT_PURCHASE_cs_REQ),
        typeof(global::GameProtocol.RUNGACHA_cs_REQ),
        typeof(global::GameProtocol.SAVEWORLD_cs_REQ),
        typeof(global::GameProtocol.SEARCHENEMY_cs_REQ),
        typeof(global::GameProtocol.SEARCHFRIEND_cs_REQ),
        typeof(global::GameProtocol.SELLGACHAITEM_cs_REQ),
        typeof(global::GameProtocol.SETCHECKSUMPVEMAP_cs_REQ),
        typeof(global::GameProtocol.SHOPBUYITEM_cs_REQ),
        typeof(global::GameProtocol.STARTEDITMODE_cs_REQ),
        typeof(global::GameProtocol.STARTPVEWAR_cs_REQ),
        typeof(global::GameProtocol.STARTWAR_cs_REQ),
        typeof(global::GameProtocol.START_TYPE_CHANGE_cs_REQ),
        typeof(global::GameProtocol.START_TYPE_REQUEST_cs_REQ),
        typeof(global::GameProtocol.TILTMAINSIGHT_cs_REQ),
        typeof(global::GameProtocol.UNITEQUIP_cs_REQ),
        typeof(global::GameProtocol.UNITMOVE_cs_REQ),
        typeof(global::GameProtocol.UNIT_BUILD_cs_REQ),
        typeof(global::GameProtocol.UNKNOWNERRORCODE_cs_REQ),
        typeof(global::GameProtocol.UPGRADEBUILDING_cs_REQ),
        typeof(global::GameProtocol.UPGRADEGACHAITEM_cs_REQ),
        typeof(global::GameProtocol.UPGRADEMULTIWALL_cs_REQ),
        typeof(global::GameProtocol.UPGRADE_BUILDING_ENCHANT_ITEM_cs_REQ),
        typeof(global::GameProtocol.USER_LEAGUELIST_cs_REQ),
        typeof(global::GameProtocol.VISITFRIEND_cs_REQ),
        typeof(global::GameProtocol.EQUIPBUILDINGENCHANTGACHAITEM_cs_REQ),
        typeof(global::GameProtocol.SEARCHCHESTITEM_cs_REQ),
        typeof(global::GameProtocol.ENDWARREWARD_cs_REQ),
        typeof(global::GameProtocol.CHECKRESOURCESYNC_cs_REQ),
        typeof(global::GameProtocol.CHECKPRICESYNC_cs_REQ),
        typeof(global::GameProtocol.SHOWNICKNAME_cs_REQ),
        typeof(global::GameProtocol.GACHAITEMLIST_cs_REQ),
        typeof(global::GameProtocol.STARTEMULATEBATTLE_cs_REQ),
        typeof(global::GameProtocol.STARTEMULATEPVEREPLAY_cs_REQ),
        typeof(global::GameProtocol.FORCEDFINISHTUTORIAL_cs_REQ),
        typeof(global::GameProtocol.ITEMCHESTCOMPLETE_cs_REQ),
        typeof(global::GameProtocol.DEATHPENALTYACK_cs_REQ),
        typeof(global::GameProtocol.PURCHASESTART_cs_REQ),
        typeof(global::GameProtocol.GUILDJOININFO_cs_REQ),
        typeof(global::GameProtocol.UNITPRODUCECOUNT_cs_REQ),
        typeof(global::GameProtocol.HEROBUFFWITHDRAW_cs_REQ),
        typeof(global::GameProtocol.DOWNENCHANT_cs_REQ),
        typeof(global::GameProtocol.ENCHANTITEM_cs_REQ),
        typeof(global::GameProtocol.FRIENDSELECTED_cs_REQ),
        typeof(global::GameProtocol.CHANGETOPVEATTACK_cs_REQ),
        typeof(global::GameProtocol.SNBattleListResponse),
        typeof(global::GameProtocol.SNPacketBuildBuildingResponse),
        typeof(global::GameProtocol.SNPacketBuildEnd),
        typeof(global::GameProtocol.SNPacketUpgradeEnd),
        typeof(global::GameProtocol.SNPacketUpgradeUnitResponse),
        typeof(global::GameProtocol.SNPlayer),
        typeof(global::GameProtocol.SRegisterFriendResponse),
    };

    /// <summary>
    /// Reads one value of the type that key stands for (the same keys as Serialize), merging into value when it
    /// is not null, and returns it. A key outside 0 to 646 reads nothing and returns null.
    /// </summary>
    protected override object Deserialize(int key, object value, ProtoReader source)
    {
        switch (key)
        {
            case 0: return Read((global::GameProtocol.__n4e354948009000152409650b)value, source);
            case 1: return Read((global::GameProtocol.ReasonEnvelope)value, source);
            case 2: return Read((global::GameProtocol.__n2f0fd1e89b8de1d57292742e)value, source);
            case 3: return Read((global::GameProtocol.__nd4ea3fc5537ce615543ea44f)value, source);
            case 4: return Read((global::GameProtocol.__n77adfc95029e73b173f60e55)value, source);
            case 5: return Read((global::GameProtocol.__nc555eab45d08845ae9f10d45)value, source);
            case 6: return Read((global::GameProtocol.__naf6e7a8f6997348343d9e0e7)value, source);
            case 7: return Read((global::GameProtocol.__n75046585de3d1d05fdf793a3)value, source);
            case 8: return Read((global::GameProtocol.__n75046585de3d1d05fdf793a3.__na8b1b4fe0930de4baff9b552)value, source);
            case 9: return Read((global::GameProtocol.__n988af319139bfea146ca2abd)value, source);
            case 10: return Read((global::GameProtocol.__nb80d00ff2021d295c1d7ac48)value, source);
            case 11: return Read((global::GameProtocol.__n167fa3bd837a7c1db48f1fdd)value, source);
            case 12: return Read((global::GameProtocol.__n88a570240d07fd1ed883b7b9)value, source);
            case 13: return Read((global::GameProtocol.__n0c5490ca2f6d61c2d410e790)value, source);
            case 14: return Read((global::GameProtocol.__n54468dbf4fa476a33fda4626)value, source);
            case 15: return Read((global::GameProtocol.__nee3747da99ef96634d147b4b)value, source);
            case 16: return Read((global::GameProtocol.__nee3747da99ef96634d147b4b.__n2ecc640698d4b261e06ed01d)value, source);
            case 17: return Read((global::GameProtocol.__n434437dd2e551013d4d24b6c)value, source);
            case 18: return Read((global::GameProtocol.__nd4742fc9b7592275e32b20f7)value, source);
            case 19: return Read((global::GameProtocol.__ncde0a477c1bd5d1169068fae)value, source);
            case 20: return Read((global::GameProtocol.__n7a4f21b2c6b9c69afb76b227)value, source);
            case 21: return Read((global::GameProtocol.__n7a4f21b2c6b9c69afb76b227.__n8d5e7ecfce08e1f05caf21a2)value, source);
            case 22: return Read((global::GameProtocol.__nf700d2c90e33a34b079f7004)value, source);
            case 23: return Read((global::GameProtocol.__ncf13d96a83a46484f881f389)value, source);
            case 24: return Read((global::GameProtocol.__ncf13d96a83a46484f881f389.__n83cc0c779806c41457a9e876)value, source);
            case 25: return Read((global::GameProtocol.__ne049042885f55a69bb497828)value, source);
            case 26: return Read((global::GameProtocol.__n6e708a45221ae89ebdacccf4)value, source);
            case 27: return Read((global::GameProtocol.__n864eaceabbeec03b16ec5ee4)value, source);
            case 28: return Read((global::GameProtocol.__n537587babf76979b6002f99f)value, source);
            case 29: return Read((global::GameProtocol.__n5a76dbaebb3881519a07ef72)value, source);
            case 30: return Read((global::GameProtocol.__n7f5465b4bea12e7c94f8ff2e)value, source);
            case 31: return Read((global::GameProtocol.__nb733dd90414d2265835f29ce)value, source);
            case 32: return Read((global::GameProtocol.__n30f3eb204192f8496e6b3b83)value, source);
            case 33: return Read((global::GameProtocol.__n5ed9f33e4b004682e03bed14)value, source);
            case 34: return Read((global::GameProtocol.__nd8f68e8a6cc3911d489ff301)value, source);
            case 35: return Read((global::GameProtocol.__n27e585329a694b76ebd58676)value, source);
            case 36: return Read((global::GameProtocol.__naa891924644baa2b5f8d6179)value, source);
            case 37: return Read((global::GameProtocol.__n0d8956e2d0bb1d75564b4539)value, source);
            case 38: return Read((global::GameProtocol.__n0d8956e2d0bb1d75564b4539.__nba2aef4e8af127c8f0356848)value, source);
            case 39: return Read((global::GameProtocol.__n3583fc672f8bba139cdb6f8a)value, source);
            case 40: return Read((global::GameProtocol.__n9b0d9ea2b13953454052944b)value, source);
            case 41: return Read((global::GameProtocol.__n556fc67dccaa745d4770d698)value, source);
            case 42: return Read((global::GameProtocol.__n66806e6bfd5c3974eb85ebbb)value, source);
            case 43: return Read((global::GameProtocol.__n52b8ce9529783f5de541b487)value, source);
            case 44: return ReadProtocolEnvelope((global::GameMessages.WorldSnapshot)value, source);
            case 45: return ReadPingMessage((global::GameMessages.PingMessage)value, source);
            case 46: return ReadCoordinates((global::GameProtocol.Coordinates)value, source);
            case 47: return ReadDimensions((global::GameProtocol.Dimensions)value, source);
            case 48: return ReadPosition((global::GameProtocol.__n0b2971bb3cda0c3dbef0deb1)value, source);
            case 49: return ReadEmptyMessage((global::GameMessages.EmptyMessage4)value, source);
            case 50: return ReadEmptyRequest((global::GameProtocol.EmptyRequest2)value, source);
            case 51: return ReadVelocity((global::GameProtocol.Velocity)value, source);
            case 52: return ReadIdentifier((global::GameProtocol.Identifier)value, source);
            case 53: return ReadStatus((global::GameMessages.FlagReply2)value, source);
            case 54: return Read((global::GameProtocol.__n24425aff3642fda4c9e82267)value, source);
            case 55: return Read((global::GameProtocol.__n8f70197b722fb84a9fc81172)value, source);
            case 56: return Read((global::GameProtocol.__nb03d131b284ae9559b9c9434)value, source);
            case 57: return Read((global::GameProtocol.__nce43ee4403938454977cd110)value, source);
            case 58: return Read((global::GameProtocol.__ne8c6c784e5a68b6a25c2d9a6)value, source);
            case 59: return Read((global::GameProtocol.__n51b05cecae8a29507731d305)value, source);
            case 60: return ReadEmptyRequest((global::GameMessages.EmptyRequest)value, source);
            case 61: return ReadStringListMessage((global::GameProtocol.StringListMessage)value, source);
            case 62: return ReadIntMessage((global::GameProtocol.IntMessage)value, source);
            case 63: return ReadValueMessage((global::GameMessages.ValueMessage2)value, source);
            case 64: return ReadCodeMessage((global::GameProtocol.CodeMessage2)value, source);
            case 65: return ReadPlayerState((global::GameMessages.MailBatch)value, source);
            case 66: return ReadTimestampedValue((global::GameProtocol.TimestampedValue)value, source);
            case 67: return ReadGameState((global::GameMessages.RosterInfo)value, source);
            case 68: return ReadDualIdMessage((global::GameProtocol.SequencedMessage)value, source);
            case 69: return ReadCountersMessage((global::GameProtocol.CountersMessage)value, source);
            case 70: return ReadIdPairMessage((global::GameProtocol.IdPairMessage2)value, source);
            case 71: return ReadSingleIntMessage((global::GameProtocol.SingleIntMessage)value, source);
            case 72: return ReadCountedIdMessage((global::GameProtocol.CountedIdMessage)value, source);
            case 73: return ReadValueMessage((global::GameProtocol.ValueMessage)value, source);
            case 74: return ReadQuintetMessage((global::GameProtocol.QuintetMessage)value, source);
            case 75: return ReadCodeMessage((global::GameProtocol.CodeMessage)value, source);
            case 76: return ReadEmptyMessage((global::GameMessages.EmptyMessage)value, source);
            case 77: return ReadMarkerMessage((global::GameProtocol.MarkerMessage)value, source);
            case 78: return ReadTextMessage((global::GameMessages.TextMessage)value, source);
            case 79: return ReadSextetMessage((global::GameProtocol.SextetMessage)value, source);
            case 80: return ReadEmptyMessage((global::GameMessages.EmptyMessage3)value, source);
            case 81: return ReadStatsMessage((global::GameProtocol.StatsMessage)value, source);
            case 82: return ReadTimestampMessage((global::GameMessages.TimeReply)value, source);
            case 83: return ReadScoreMessage((global::GameMessages.CountInfo)value, source);
            case 84: return ReadPlayerMessage((global::GameMessages.PlayerInfoReply)value, source);
            case 85: return ReadResultMessage((global::GameMessages.LoginReply2)value, source);
            case 86: return ReadIdListMessage((global::GameMessages.IdList)value, source);
            case 87: return ReadMixedMessage((global::GameProtocol.MixedListMessage)value, source);
            case 88: return ReadFlagsMessage((global::GameMessages.FlagRecord)value, source);
            case 89: return ReadCounterMessage((global::GameProtocol.CounterMessage2)value, source);
            case 90: return ReadListBearingMessage((global::GameProtocol.ListBearingMessage)value, source);
            case 91: return ReadNestedListMessage((global::GameProtocol.NestedListMessage)value, source);
            case 92: return ReadPairEntry((global::GameProtocol.NestedListMessage.PairEntry)value, source);
            case 93: return ReadSizedIntMessage((global::GameProtocol.SizedIntMessage)value, source);
            case 94: return ReadTextListMessage((global::GameProtocol.TextListMessage)value, source);
            case 95: return ReadEmptyMessage2((global::GameMessages.EmptyMessage2)value, source);
            case 96: return ReadInt32Message((global::GameProtocol.Int32Message)value, source);
            case 97: return ReadIdTextMessage((global::GameProtocol.IdTextMessage)value, source);
            case 98: return ReadEmptyEnvelope((global::GameProtocol.EmptyEnvelope)value, source);
            case 99: return ReadIdFlagMessage((global::GameMessages.FlagUpdate)value, source);
            case 100: return ReadEmptyRecord((global::GameProtocol.EmptyRecord)value, source);
            case 101: return ReadIntValueMessage((global::GameProtocol.IntValueMessage)value, source);
            case 102: return ReadSixFieldMessage((global::GameProtocol.SixFieldMessage)value, source);
            case 103: return ReadNestedItemsMessage((global::GameProtocol.NestedItemsMessage)value, source);
            case 104: return Read((global::GameMessages.PlayerProfile3)value, source);
            case 105: return Read((global::GameProtocol.__n34a6225b83a638ed08f01ecd)value, source);
            case 106: return Read((global::GameProtocol.__n75a11da44c802486bc6f6564)value, source);
            case 107: return Read((global::GameProtocol.__nbe1f70063a010055d00f83bb)value, source);
            case 108: return Read((global::GameProtocol.__ned804b775aa34afd5d7e38e5)value, source);
            case 109: return Read((global::GameProtocol.__n907e1e843d8263c0981a226a)value, source);
            case 110: return Read((global::GameProtocol.__n5b99193246c9fab889620a7f)value, source);
            case 111: return ReadCounterRecord((global::GameProtocol.CounterRecord)value, source);
            case 112: return ReadFlagRecord((global::GameProtocol.FlagRecord)value, source);
            case 113: return ReadStatusRecord((global::GameProtocol.StatusRecord)value, source);
            case 114: return ReadRoomStatus((global::GameProtocol.RoomStatus)value, source);
            case 115: return ReadPlayerState((global::GameProtocol.PlayerState2)value, source);
            case 116: return ReadTimeStamp((global::GameProtocol.TimeStamp)value, source);
            case 117: return ReadScoreSnapshot((global::GameProtocol.ScoreSnapshot)value, source);
            case 118: return ReadTimedRecord((global::GameProtocol.TimedRecord)value, source);
            case 119: return ReadFlaggedRecord((global::GameMessages.StateSnapshot)value, source);
            case 120: return ReadCountedRecord((global::GameProtocol.CountedRecord)value, source);
            case 121: return ReadPairRecord((global::GameProtocol.PairRecord)value, source);
            case 122: return ReadStatsRecord((global::GameProtocol.StatsRecord)value, source);
            case 123: return ReadTaggedRecord((global::GameProtocol.TaggedRecord)value, source);
            case 124: return ReadCompositeRecord((global::GameMessages.GuildMessage)value, source);
            case 125: return ReadSwappedPairRecord((global::GameProtocol.SwappedPairRecord)value, source);
            case 126: return Read((global::GameProtocol.__n6d7b54f0ec7443b5090dc85a)value, source);
            case 127: return Read((global::GameProtocol.__n551f346da20d102527507e36)value, source);
            case 128: return Read((global::GameProtocol.__nace2f803026668b66bf08686)value, source);
            case 129: return Read((global::GameProtocol.__n1caf79a37337b53c4f3ae0d0)value, source);
            case 130: return Read((global::GameProtocol.__nad007c5c39db8f02734805c4)value, source);
            case 131: return Read((global::GameProtocol.__n0ce3940bebf2b22a5d2108ec)value, source);
            case 132: return Read((global::GameProtocol.__n6f7ede00fead96f7cefe77e6)value, source);
            case 133: return Read((global::GameProtocol.__nb59853b60c2016ea3ce197b2)value, source);
            case 134: return Read((global::GameProtocol.__n1ab08884911f843c3b80db60)value, source);
            case 135: return Read((global::GameProtocol.__n6456cfef01e1298d66c83f01)value, source);
            case 136: return Read((global::GameProtocol.__n4b3ad3a092aaa00fb3f57db4)value, source);
            case 137: return Read((global::GameProtocol.__n2bc88c94aea0ca2beb655111)value, source);
            case 138: return Read((global::GameProtocol.__n91eec9f9e2ad2a65cee124b7)value, source);
            case 139: return Read((global::GameProtocol.CounterTable)value, source);
            case 140: return Read((global::GameProtocol.CounterTable.__n1d2e36c0b4cdd850e7b387b3)value, source);
            case 141: return Read((global::GameProtocol.CounterTable.__nca48add3f02da5be26aadd79)value, source);
            case 142: return ReadCounterPair((global::GameProtocol.CounterTable.CounterPair)value, source);
            case 143: return ReadMetrics((global::GameProtocol.Metrics)value, source);
            case 144: return ReadProfileRecord((global::GameMessages.PlayerProfile5)value, source);
            case 145: return ReadSquadRoster((global::GameProtocol.SquadRoster)value, source);
            case 146: return ReadBounds((global::GameMessages.Bounds)value, source);
            case 147: return Read((global::GameProtocol.Position)value, source);
            case 148: return Read((global::GameProtocol.__n403b038ed432e940e9c04d2e)value, source);
            case 149: return Read((global::GameProtocol.__nc7b99f1c681eaad2096f54c0)value, source);
            case 150: return Read((global::GameProtocol.__ne888e99ae9652edf96542ce7)value, source);
            case 151: return Read((global::GameProtocol.__n6b6daa8334bbcc8f6b5906b6)value, source);
            case 152: return Read((global::GameProtocol.__n9385514d971afeefb74d9e1a)value, source);
            case 153: return Read((global::GameProtocol.__ndb7e41204b0ea6cb933dfc1c)value, source);
            case 154: return Read((global::GameProtocol.__nb8bb74ad7ace7895f89696e6)value, source);
            case 155: return Read((global::GameProtocol.__n8d1e2e247754cf23af99ac5f)value, source);
            case 156: return Read((global::GameProtocol.__nf14d0b72b8bd9edd441c881b)value, source);
            case 157: return Read((global::GameMessages.RankingBoard)value, source);
            case 158: return ReadInventoryItem((global::GameMessages.RankingBoard.RankEntry)value, source);
            case 159: return Read((global::GameProtocol.__n8cbe9b40a9caad8751f0d148)value, source);
            case 160: return Read((global::GameProtocol.__n330f727f4b59150983aa6292)value, source);
            case 161: return Read((global::GameProtocol.__nfbc5bc32805d29f815000497)value, source);
            case 162: return ReadPlayerStatus((global::GameMessages.BattleResult)value, source);
            case 163: return ReadEmptyMessage((global::GameProtocol.EmptyMessage5)value, source);
            case 164: return ReadScoreRecord2((global::GameProtocol.ScoreRecord2)value, source);
            case 165: return ReadPositionUpdate((global::GameProtocol.PositionUpdate)value, source);
            case 166: return ReadNamedEntry((global::GameMessages.PlayerInfo3)value, source);
            case 167: return ReadEmptyPacket((global::GameProtocol.EmptyPacket)value, source);
            case 168: return ReadProfileData((global::GameMessages.ServerInfoMessage)value, source);
            case 169: return ReadIntPair((global::GameProtocol.IntPairMessage)value, source);
            case 170: return ReadIdPair((global::GameProtocol.IdPairMessage)value, source);
            case 171: return ReadStatusMessage((global::GameMessages.PlayerDataMessage)value, source);
            case 172: return ReadNestedMessage((global::GameMessages.ComplexRecord)value, source);
            case 173: return ReadIntListMessage((global::GameProtocol.IntListMessage)value, source);
            case 174: return ReadScoreList((global::GameProtocol.ScoreListMessage)value, source);
            case 175: return ReadIdList((global::GameProtocol.IdListMessage)value, source);
            case 176: return ReadNamedMessage((global::GameProtocol.NamedMessage)value, source);
            case 177: return Read((global::GameProtocol.__n453c5964ad7110b8e05e51d3)value, source);
            case 178: return Read((global::GameProtocol.__n5ea6d85d0fbe5fe428c0ac09)value, source);
            case 179: return Read((global::GameProtocol.__n5ea6d85d0fbe5fe428c0ac09.__n9eefa461c6e7babd740914c9)value, source);
            case 180: return Read((global::GameProtocol.__n22bc4de3a478ac1fc40d8817)value, source);
            case 181: return Read((global::GameProtocol.__ncbc2e44043c8b5adad4fc1a9)value, source);
            case 182: return Read((global::GameProtocol.__nab34c342b3b99152861b162b)value, source);
            case 183: return Read((global::GameProtocol.__n6bd92ceb13f2f8646af0b964)value, source);
            case 184: return Read((global::GameProtocol.__n6bd92ceb13f2f8646af0b964.__n1e663005acad0bb6b5e951ce)value, source);
            case 185: return Read((global::GameProtocol.__na8d5dd63fba471ebcb1f3e8f)value, source);
            case 186: return Read((global::GameProtocol.__n48a107005a3501ec9657e995)value, source);
            case 187: return Read((global::GameProtocol.__ne0c06eba2f471b2fd8b6b4c8)value, source);
            case 188: return Read((global::GameProtocol.__n34a6d9e79e0e668b4d0283fa)value, source);
            case 189: return Read((global::GameProtocol.__naa41ac85f24472e7b23a6429)value, source);
            case 190: return Read((global::GameProtocol.__naa41ac85f24472e7b23a6429.__n64e12dc33ecb4e546cc10136)value, source);
            case 191: return Read((global::GameProtocol.__nd888cef627ee1175f77b7e07)value, source);
            case 192: return Read((global::GameProtocol.__n3d12df6b5f3d1d6a649ac02d)value, source);
            case 193: return Read((global::GameProtocol.__n6cd1a1a840a03e7e590161f9)value, source);
            case 194: return Read((global::GameProtocol.__nc42522128b49193de8cd45d8)value, source);
            case 195: return Read((global::GameProtocol.__na278fcf5fb0aa30f8eaff61b)value, source);
            case 196: return Read((global::GameProtocol.__nd41ab920863795a707bd1797)value, source);
            case 197: return Read((global::GameProtocol.__n99f13aa2f47a9490ac8aa878)value, source);
            case 198: return Read((global::GameProtocol.__ne52a17ac92fe77c8d553d5a4)value, source);
            case 199: return Read((global::GameProtocol.__nef6cbd2161eaea7943ce8693)value, source);
            case 200: return Read((global::GameProtocol.__n4d7b3ef7300acf70c892d832)value, source);
            case 201: return Read((global::GameProtocol.__n70e34c863b2cd26829ca7eaf)value, source);
            case 202: return Read((global::GameProtocol.__n76041893ded822cad95e7825)value, source);
            case 203: return Read((global::GameProtocol.__n7c2f2290b282a9630f38a244)value, source);
            case 204: return Read((global::GameProtocol.__n5c6037e17112ad2502ced33a)value, source);
            case 205: return Read((global::GameProtocol.__nf9535535516e208e35e9c0e7)value, source);
            case 206: return Read((global::GameProtocol.__n58f7b0780592032e4d8602a3)value, source);
            case 207: return Read((global::GameProtocol.__n7060584c3e59f0b2f12f34aa)value, source);
            case 208: return Read((global::GameProtocol.__n7e80fcd9a404d52be6cb6a0e)value, source);
            case 209: return Read((global::GameProtocol.__n2e02f7288d8ba05c1d03e7f5)value, source);
            case 210: return Read((global::GameProtocol.__nd06f5aa956644f69c80b9236)value, source);
            case 211: return Read((global::GameProtocol.__n52ea4c3bb569c1f05997042a)value, source);
            case 212: return Read((global::GameProtocol.__nc04b5bb1a5b2eb3e9cd48054)value, source);
            case 213: return ReadModifier((global::GameMessages.Effect)value, source);
            case 214: return ReadEffect((global::GameMessages.UnitInfo2)value, source);
            case 215: return Read((global::GameProtocol.__na352b1a99ea9f8e7a2db9014)value, source);
            case 216: return Read((global::GameProtocol.__n951a5261ad98036aba4de65a)value, source);
            case 217: return Read((global::GameProtocol.__nddc33e37775dda87f02e504e)value, source);
            case 218: return Read((global::GameProtocol.__n12817a5c94a1c41ccc6fa011)value, source);
            case 219: return Read((global::GameProtocol.__nad2419214b0cb1ebf71c7a0e)value, source);
            case 220: return Read((global::GameProtocol.__n6f8a0b8c21586537fc32110f)value, source);
            case 221: return ReadScoreRecord((global::GameMessages.CharacterStats)value, source);
            case 222: return Read((global::GameProtocol.__nc79b932e1e1da3c0e098e5ad)value, source);
            case 223: return ReadHeader((global::GameMessages.ItemInfo)value, source);
            case 224: return ReadItemRecord((global::GameMessages.AccountInfo2)value, source);
            case 225: return Read((global::GameProtocol.__n34d9ef9208d1b26bc3c7c614)value, source);
            case 226: return Read((global::GameProtocol.__n4a095b18e3bbcbddb68389e0)value, source);
            case 227: return Read((global::GameProtocol.__n730cf5cef8fe9097fe1f450c)value, source);
            case 228: return ReadGroupRecord((global::GameMessages.ItemEntry)value, source);
            case 229: return Read((global::GameProtocol.__n8d7f7d4d96368539325e532f)value, source);
            case 230: return Read((global::GameProtocol.__n1e2eadba7fb98449151906ce)value, source);
            case 231: return Read((global::GameProtocol.__ne7d8059f4dab08d0644e81d8)value, source);
            case 232: return Read((global::GameProtocol.__nbd6e29718aa3b7dd0d1df56c)value, source);
            case 233: return Read((global::GameProtocol.__n62c5e5f8411632eb7f39af42)value, source);
            case 234: return Read((global::GameProtocol.__n8553b42f632bfb7fa1f436ce)value, source);
            case 235: return Read((global::GameProtocol.__nee9040f65c341855e070ff43)value, source);
            case 236: return Read((global::GameProtocol.__n3da5c199770b6698291ece54)value, source);
            case 237: return Read((global::GameProtocol.__n14c85afd45ee6028313acea4)value, source);
            case 238: return Read((global::GameProtocol.__nc3cc23dd4a7202e19f344b6a)value, source);
            case 239: return Read((global::GameProtocol.__n452ba1ddef80246c48be7690)value, source);
            case 240: return Read((global::GameProtocol.__n9652595f37edd08c51dfa265)value, source);
            case 241: return Read((global::GameProtocol.__ndffc5883aeb580c84ea339b2)value, source);
            case 242: return Read((global::GameProtocol.ReasonMessage)value, source);
            case 243: return Read((global::GameProtocol.__n7cb7c4547cf2653590d7a9ac)value, source);
            case 244: return Read((global::GameProtocol.ActionCodes)value, source);
            case 245: return Read((global::GameProtocol.SEndWarResultResponse)value, source);
            case 246: return Read((global::GameProtocol.SNServiceInCityMemberChange)value, source);
            case 247: return Read((global::GameProtocol.__n4a64a107f0cb32536e5bce6c)value, source);
            case 248: return Read((global::GameProtocol.SFriendListResponse)value, source);
            case 249: return ReadItem((global::GameMessages.Dimensions2)value, source);
            case 250: return Read((global::GameProtocol.__ndf5a59a3fc11519aaa5e9566)value, source);
            case 251: return Read((global::GameProtocol.__ndf5a59a3fc11519aaa5e9566.__n57a811f1ed181bb2fd2786c1)value, source);
            case 252: return Read((global::GameProtocol.__nd2b626dae0c97499d0cc2bdc)value, source);
            case 253: return Read((global::GameProtocol.__n170f7f9197ab92fa15a0a1ab)value, source);
            case 254: return ReadSnapshot((global::GameMessages.TeamInfo)value, source);
            case 255: return ReadStateMessage((global::GameMessages.TeamInfo.TeamMember)value, source);
            case 256: return ReadCounterMessage((global::GameMessages.ValueMessage)value, source);
            case 257: return Read((global::GameMessages.ResultInfo)value, source);
            case 258: return Read((global::GameProtocol.SNPacketBuildHeroResponse)value, source);
            case 259: return Read((global::GameProtocol.SNBuildingEnchantResponse)value, source);
            case 260: return Read((global::GameProtocol.SNBuildingWithdrawResponse)value, source);
            case 261: return Read((global::GameProtocol.SNPacketUnitChildObject)value, source);
            case 262: return Read((global::GameProtocol.SNPacketRetryBuildResponse)value, source);
            case 263: return Read((global::GameProtocol.SNBuyCashShieldResponse)value, source);
            case 264: return Read((global::GameProtocol.SNCancelBuildBuildingResponse)value, source);
            case 265: return Read((global::GameProtocol.SNCancelChangeAIObjectResponse)value, source);
            case 266: return Read((global::GameProtocol.SNCancelUpgradeGachaItemResponse)value, source);
            case 267: return Read((global::GameProtocol.SNChangeAIObjectResponse)value, source);
            case 268: return Read((global::GameProtocol.SNChangeGuildStateServerSend)value, source);
            case 269: return Read((global::GameProtocol.SNChatJoinResponse)value, source);
            case 270: return Read((global::GameProtocol.SNChatListResponse)value, source);
            case 271: return Read((global::GameProtocol.SNChatMessageServerSend)value, source);
            case 272: return Read((global::GameProtocol.SNChatMessageResponse)value, source);
            case 273: return Read((global::GameProtocol.SNChatMoveResponse)value, source);
            case 274: return Read((global::GameProtocol.__n0150db2f57f465a132223652)value, source);
            case 275: return Read((global::GameProtocol.SNPacketCheat)value, source);
            case 276: return Read((global::GameProtocol.__ne492ba2583428d98c712a540)value, source);
            case 277: return Read((global::GameProtocol.SNGuildUnitSendTroopResponse)value, source);
            case 278: return Read((global::GameProtocol.__n430c0c4e4652189800774c57)value, source);
            case 279: return Read((global::GameProtocol.SNDefenseResultResponse)value, source);
            case 280: return Read((global::GameProtocol.SNDefenseResultResponse.__nbe6554d953b60391e44550af)value, source);
            case 281: return Read((global::GameProtocol.__n29562390b2d654a415390612)value, source);
            case 282: return Read((global::GameProtocol.__n3c71c1a61228bd976f7a3e0f)value, source);
            case 283: return Read((global::GameProtocol.SNDirectEventListResponse)value, source);
            case 284: return Read((global::GameProtocol.SNDirectEventListResponse.__nfdd13a0e89ad611dd149566d)value, source);
            case 285: return Read((global::GameProtocol.SNDirectEventListResponse.__n6f6fd8e92a9e76e81324d5db)value, source);
            case 286: return Read((global::GameProtocol.SNDirectEventListResponse.__n80416d354a8d496f8fa74c5b)value, source);
            case 287: return Read((global::GameProtocol.PROTOCOL_SN_EDIT_BUILDING_RES)value, source);
            case 288: return Read((global::GameProtocol.SNEndBuildBuildingResponse)value, source);
            case 289: return Read((global::GameProtocol.SNEndChangeAIObjectResponse)value, source);
            case 290: return Read((global::GameProtocol.SEndFriendResponse)value, source);
            case 291: return Read((global::GameProtocol.SNEndHeroSleepResponse)value, source);
            case 292: return Read((global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RES)value, source);
            case 293: return Read((global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RESULT_RES)value, source);
            case 294: return Read((global::GameProtocol.SEndReplayResponse)value, source);
            case 295: return Read((global::GameProtocol.SNUnknownErrorCodeCheckResponse)value, source);
            case 296: return Read((global::GameProtocol.SNEndUpgradeBuildingResponse)value, source);
            case 297: return Read((global::GameProtocol.SNEndUpgradeBuildingResponse.__nc34a0b4e6f1297c63e046fcd)value, source);
            case 298: return Read((global::GameProtocol.SNEndUpgradeGachaItemResponse)value, source);
            case 299: return Read((global::GameProtocol.SEndWarResponse)value, source);
            case 300: return Read((global::GameProtocol.SNEndWarRewardResponse)value, source);
            case 301: return Read((global::GameProtocol.SNEndWithdrawResponse)value, source);
            case 302: return Read((global::GameProtocol.SNEnemyStateResponse)value, source);
            case 303: return Read((global::GameProtocol.SNEnvObjectCheckResponse)value, source);
            case 304: return Read((global::GameProtocol.SNEnvObjectRemoveCompleteResponse)value, source);
            case 305: return Read((global::GameProtocol.SNEnvObjectRemoveResponse)value, source);
            case 306: return Read((global::GameProtocol.SNResetPingPongTimeResponse)value, source);
            case 307: return Read((global::GameProtocol.SNEventEndServerSend)value, source);
            case 308: return Read((global::GameProtocol.__n48986d85f8c0a0601ef7c44a)value, source);
            case 309: return Read((global::GameProtocol.SNEventStartRequest)value, source);
            case 310: return Read((global::GameProtocol.SNEventStartServerSend)value, source);
            case 311: return Read((global::GameProtocol.SNForceLogoutServerSend)value, source);
            case 312: return Read((global::GameProtocol.PROTOCOL_SN_GACHA_ITEM_LIST_SERVER_SEND)value, source);
            case 313: return Read((global::GameProtocol.SNGachaItemUpExpResponse)value, source);
            case 314: return Read((global::GameProtocol.SNGetChatRoomIdServerSend)value, source);
            case 315: return Read((global::GameProtocol.PROTOCOL_SN_GET_CLEAR_PVE_MAP_LIST_RES)value, source);
            case 316: return Read((global::GameProtocol.SNGetFriendsGameInfoResponse)value, source);
            case 317: return Read((global::GameProtocol.SNGetFriendsGameInfoResponse.__na8cb50bcfab3e40c0b1e5c89)value, source);
            case 318: return Read((global::GameProtocol.SNGetMyGuildLeagueResonse)value, source);
            case 319: return Read((global::GameProtocol.SNGetMyGuildLeagueResonse.__n6ad5e2ca49baf38ed23255a6)value, source);
            case 320: return Read((global::GameProtocol.__ne46547bc05b1d4fd1cba7bae)value, source);
            case 321: return Read((global::GameProtocol.SNGetRemainedCashServerSend)value, source);
            case 322: return Read((global::GameProtocol.SNUnitBuildResponse)value, source);
            case 323: return Read((global::GameProtocol.SNGradeUpGachaItemResponse)value, source);
            case 324: return Read((global::GameProtocol.__nc1d6126f82e0c9693fa673c4)value, source);
            case 325: return Read((global::GameProtocol.SNGuildApprovalServerSend)value, source);
            case 326: return Read((global::GameProtocol.SNGuildCreateResponse)value, source);
            case 327: return Read((global::GameProtocol.SNGuildDelegateAuthorityResponse)value, source);
            case 328: return Read((global::GameProtocol.SNGuildGrantAuthorityResponse)value, source);
            case 329: return Read((global::GameProtocol.SNGuildInviteAcceptServerSendResponse)value, source);
            case 330: return Read((global::GameProtocol.SNGuildInviteResponse)value, source);
            case 331: return Read((global::GameProtocol.SNGuildJoinResponse)value, source);
            case 332: return Read((global::GameProtocol.SNGuildKickMemberResponse)value, source);
            case 333: return Read((global::GameProtocol.SNGuildLeaveResponse)value, source);
            case 334: return Read((global::GameProtocol.SNGuildManagementResponse)value, source);
            case 335: return Read((global::GameProtocol.SNGuildMemberListResponse)value, source);
            case 336: return Read((global::GameProtocol.SNGuildMessageListServerSend)value, source);
            case 337: return Read((global::GameProtocol.SNGuildRandomListResponse)value, source);
            case 338: return Read((global::GameProtocol.SNGuildRankingListResponse)value, source);
            case 339: return Read((global::GameProtocol.SNGuildReceiveTroopServerSend)value, source);
            case 340: return Read((global::GameProtocol.__n0473cd25797cf73bdd04c61a)value, source);
            case 341: return Read((global::GameProtocol.SNGuildSearchListResponse)value, source);
            case 342: return Read((global::GameProtocol.SNGuildSendTroopResponse)value, source);
            case 343: return Read((global::GameProtocol.SNGuildSendTroopServerSend)value, source);
            case 344: return Read((global::GameProtocol.SNGuildSimpleInfoResponse)value, source);
            case 345: return Read((global::GameProtocol.SNEndUnitBuildResponse)value, source);
            case 346: return Read((global::GameProtocol.SNSNImmediatelyAllHeroSleepResponse)value, source);
            case 347: return Read((global::GameProtocol.SNGuildVisitPlayerResponse)value, source);
            case 348: return Read((global::GameProtocol.SNHeroBuffSkillClearResponse)value, source);
            case 349: return Read((global::GameProtocol.SNHeroBuffSkillEnchantResponse)value, source);
            case 350: return Read((global::GameProtocol.SNHeroBuffSkillEquipResponse)value, source);
            case 351: return Read((global::GameProtocol.SNHeroListResponse)value, source);
            case 352: return Read((global::GameProtocol.SNServiceInGameNoticeServerSend)value, source);
            case 353: return Read((global::GameProtocol.SNImmediatelyBuildBuildingResponse)value, source);
            case 354: return Read((global::GameProtocol.SNImmediatelyBuildBuildingResponse.__n1d862ab0c2c6246bdfa5a7e5)value, source);
            case 355: return Read((global::GameProtocol.SNImmediatelyChangeAIObjectResponse)value, source);
            case 356: return Read((global::GameProtocol.SNImmediatelyHeroSleepResponse)value, source);
            case 357: return Read((global::GameProtocol.SNCpiGiftServerSend)value, source);
            case 358: return Read((global::GameProtocol.SNImmediatelyUpgradeGachaItemResponse)value, source);
            case 359: return Read((global::GameProtocol.SNInviteFriendResponse)value, source);
            case 360: return Read((global::GameProtocol.SNLevelupNoticeServerSend)value, source);
            case 361: return ReadChildRecord((global::GameMessages.PlayerProfile2)value, source);
            case 362: return Read((global::GameMessages.PlayerProfile2.HeroData)value, source);
            case 363: return Read((global::GameMessages.PlayerProfile2.MissionData)value, source);
            case 364: return Read((global::GameMessages.PlayerProfile2.AchievementData)value, source);
            case 365: return Read((global::GameProtocol.SNPacketLoadReplayResponse)value, source);
            case 366: return Read((global::GameProtocol.SNMailBoxListResponse)value, source);
            case 367: return Read((global::GameProtocol.SNMailConfirmResponse)value, source);
            case 368: return Read((global::GameProtocol.SNMailEventRewardServerSend)value, source);
            case 369: return Read((global::GameProtocol.SNMissionCompleteServerSend)value, source);
            case 370: return Read((global::GameProtocol.SNMissionListResponse)value, source);
            case 371: return Read((global::GameProtocol.SNMissionRewardResponse)value, source);
            case 372: return Read((global::GameProtocol.SMoveBuildingResponse)value, source);
            case 373: return Read((global::GameProtocol.SNMoveMultiWallResponse)value, source);
            case 374: return Read((global::GameProtocol.__n376c8353f8b69e84c3a7f00e)value, source);
            case 375: return Read((global::GameProtocol.__n22b41171273d13ac2bdb0b96)value, source);
            case 376: return Read((global::GameProtocol.__nf36a1756634f1e6665ec124d)value, source);
            case 377: return Read((global::GameProtocol.__n7eb70257593da06f682a3ddd)value, source);
            case 378: return Read((global::GameProtocol.__n52b0030b43d9ad34047ec088)value, source);
            case 379: return Read((global::GameProtocol.__n616ce4aa8a5d46a317c452af)value, source);
            case 380: return Read((global::GameProtocol.__nce450ce86e9a9f5c0e100236)value, source);
            case 381: return Read((global::GameProtocol.__ncfcd18a4bee40ee5fa17e76f)value, source);
            case 382: return Read((global::GameProtocol.__n82cb0b6c8239aa1dad7532c6)value, source);
            case 383: return Read((global::GameProtocol.__na8bbf6f4735ec9f7f78372df)value, source);
            case 384: return Read((global::GameProtocol.__ne16f1596201850fd4a63680b)value, source);
            case 385: return Read((global::GameProtocol.__n4fa6a745891da8c465f62189)value, source);
            case 386: return Read((global::GameProtocol.__n064b59039fc2d97b04d82933)value, source);
            case 387: return Read((global::GameProtocol.__na768f894220cdae2ac798d95)value, source);
            case 388: return Read((global::GameProtocol.__nac9e61d54eb6967e212c06aa)value, source);
            case 389: return Read((global::GameProtocol.__na55d69c8253f3bee6326d2ea)value, source);
            case 390: return Read((global::GameProtocol.__ne07b7ccc462a059149c33aed)value, source);
            case 391: return Read((global::GameProtocol.__n5b14ff9634f797f01b64af99)value, source);
            case 392: return Read((global::GameProtocol.__n4674d5929bf80d90d5d455d3)value, source);
            case 393: return Read((global::GameProtocol.__n9c9ab1903bd128857c6fee15)value, source);
            case 394: return Read((global::GameProtocol.__nd6eb61185349af5834ca3f40)value, source);
            case 395: return Read((global::GameProtocol.__n73907589101a7e8ab83178e7)value, source);
            case 396: return Read((global::GameProtocol.__n564521f665be2c789b876705)value, source);
            case 397: return Read((global::GameProtocol.__nba3d722a88cacce18f229626)value, source);
            case 398: return Read((global::GameProtocol.__n39f285e3da4228a7b8b4a901)value, source);
            case 399: return Read((global::GameProtocol.__ncb496541ddb528b03ee3e2b5)value, source);
            case 400: return Read((global::GameProtocol.__nb4094beb6bc464fe59fe3204)value, source);
            case 401: return Read((global::GameProtocol.__n0bccb20c1e6954898629a4af)value, source);
            case 402: return Read((global::GameProtocol.__n69987d9dbeb0371cd9e95af4)value, source);
            case 403: return Read((global::GameProtocol.__nb5bb0f8ed101edbd174adea3)value, source);
            case 404: return Read((global::GameProtocol.__nb4cc09a903fa62a167ff8ad0)value, source);
            case 405: return Read((global::GameProtocol.__nd8f7d74ec3a8f99d48818dd8)value, source);
            case 406: return Read((global::GameProtocol.__nab257c49c86dfd9404ee6a01)value, source);
            case 407: return Read((global::GameProtocol.__n8342d2dd00dae69e0a88c4b5)value, source);
            case 408: return Read((global::GameProtocol.__n5dc3fea3890dcf88c183a102)value, source);
            case 409: return Read((global::GameProtocol.__n653b3bb3e18ef84d5b1e8ff9)value, source);
            case 410: return Read((global::GameProtocol.SNNewMailNotifyServerSend)value, source);
            case 411: return Read((global::GameProtocol.SNoEndPveWarResultResponse)value, source);
            case 412: return Read((global::GameProtocol.SNoEndPveWarResultResponse.__nd68f7bf845d67f3870c38017)value, source);
            case 413: return Read((global::GameProtocol.SNoEndPveWarResultResponse.__nf54b6bd467e5893e66a69e5e)value, source);
            case 414: return Read((global::GameProtocol.SNoEndWarResultResponse)value, source);
            case 415: return Read((global::GameProtocol.SNoEndWarResultResponse.__na12871fee210fb8619291eae)value, source);
            case 416: return Read((global::GameProtocol.SNoEndWarResultResponse.__n36a9e7f1c95b82ffb99743e0)value, source);
            case 417: return Read((global::GameProtocol.SNPing)value, source);
            case 418: return Read((global::GameProtocol.SNPlayerRankingListResponse)value, source);
            case 419: return Read((global::GameProtocol.SNProcessGachaItemResponse)value, source);
            case 420: return Read((global::GameProtocol.SNProcessGachaItemResponse.__ned84881810218c8698a054fd)value, source);
            case 421: return Read((global::GameProtocol.PROTOCOL_SN_PROCESS_GEM_RES)value, source);
            case 422: return Read((global::GameProtocol.SNPurchaseCashResponse)value, source);
            case 423: return Read((global::GameProtocol.SNPurchaseCashSuccessServerSend)value, source);
            case 424: return Read((global::GameProtocol.SNPurchaseMedalResponse)value, source);
            case 425: return Read((global::GameProtocol.SNPurchaseResourceResponse)value, source);
            case 426: return Read((global::GameProtocol.SNPurchaseGem)value, source);
            case 427: return Read((global::GameProtocol.SNPurchaseStaminaResponse)value, source);
            case 428: return Read((global::GameProtocol.PROTOCOL_SN_READY_PVE_WAR_RES)value, source);
            case 429: return Read((global::GameProtocol.SNEquipBuildingEnchantGachaItemResponse)value, source);
            case 430: return Read((global::GameProtocol.SNReduceTimeMultiItemResponse)value, source);
            case 431: return Read((global::GameProtocol.SNReduceTimeResponse)value, source);
            case 432: return Read((global::GameProtocol.SNRegisterNicknameResponse)value, source);
            case 433: return Read((global::GameProtocol.SNRepairTrapResponse)value, source);
            case 434: return Read((global::GameProtocol.SNSetCheckSumPveMapResponse)value, source);
            case 435: return Read((global::GameProtocol.SNResetTurorialResponse)value, source);
            case 436: return Read((global::GameProtocol.SResourceCollectResponse)value, source);
            case 437: return Read((global::GameProtocol.SNRewardMedalServerSend)value, source);
            case 438: return Read((global::GameProtocol.SNRunGachaResponse)value, source);
            case 439: return Read((global::GameProtocol.SNSearchChestItemResponse)value, source);
            case 440: return Read((global::GameProtocol.SSearchEnemyResponse)value, source);
            case 441: return Read((global::GameProtocol.SSearchFriendResponse)value, source);
            case 442: return Read((global::GameProtocol.SSellBuildingResponse)value, source);
            case 443: return Read((global::GameProtocol.SNSellGachaItemResponse)value, source);
            case 444: return Read((global::GameProtocol.SNSendPresentResponse)value, source);
            case 445: return Read((global::GameProtocol.__nfa12f2b318e5a114804cac98)value, source);
            case 446: return Read((global::GameProtocol.__nfa12f2b318e5a114804cac98.__n8ee1a3c3b090eb0882d86423)value, source);
            case 447: return Read((global::GameProtocol.__n0dd2f9ec55554533547ccc61)value, source);
            case 448: return Read((global::GameProtocol.__n67216a72e1f1b6dcb822c550)value, source);
            case 449: return Read((global::GameProtocol.__n58691fae609bc279e385057c)value, source);
            case 450: return Read((global::GameProtocol.__nae965099cdcae8a879067353)value, source);
            case 451: return Read((global::GameProtocol.__n7ee0b50516caede857d357cd)value, source);
            case 452: return Read((global::GameProtocol.__n4904e5e3c557c792b04784b8)value, source);
            case 453: return Read((global::GameProtocol.__n97203c850a13dee500082b8a)value, source);
            case 454: return Read((global::GameProtocol.__n500b528834a565cfc128e199)value, source);
            case 455: return Read((global::GameProtocol.SNImmediatelyUnitBuildResponse)value, source);
            case 456: return Read((global::GameProtocol.SNSetUnitServerSend)value, source);
            case 457: return Read((global::GameProtocol.SNShopBuyItemResponse)value, source);
            case 458: return Read((global::GameProtocol.SSavePveWorldResponse)value, source);
            case 459: return Read((global::GameProtocol.SNStartEditModeResponse)value, source);
            case 460: return Read((global::GameProtocol.PROTOCOL_SN_START_PVE_WAR_RES)value, source);
            case 461: return Read((global::GameProtocol.SStartWarResponse)value, source);
            case 462: return Read((global::GameProtocol.__n34edfdfc2088c063a0424caf)value, source);
            case 463: return Read((global::GameProtocol.__n0d95dedc99951bc847fe9999)value, source);
            case 464: return Read((global::GameProtocol.__n421dd6c30feb9149b349ae67)value, source);
            case 465: return Read((global::GameProtocol.__n1b47e3acf9cd496936430df4)value, source);
            case 466: return Read((global::GameProtocol.SNTutorialGetTypeResponse)value, source);
            case 467: return Read((global::GameProtocol.SNTutorialMaterialServerSend)value, source);
            case 468: return Read((global::GameProtocol.SNTutorialStartTypeResponse)value, source);
            case 469: return Read((global::GameProtocol.SNRecvCpiGiftResponse)value, source);
            case 470: return Read((global::GameProtocol.SNGetServerPveMapResponse)value, source);
            case 471: return Read((global::GameProtocol.SNUpgradeBuidingEnchantItemResponse)value, source);
            case 472: return Read((global::GameProtocol.SNPacketUpgradeBuildingResponse)value, source);
            case 473: return Read((global::GameProtocol.SNUpgradeGachaItemResponse)value, source);
            case 474: return Read((global::GameProtocol.SNUpgradeMultiWallResponse)value, source);
            case 475: return Read((global::GameProtocol.SNUpgradeUnitResponse)value, source);
            case 476: return Read((global::GameProtocol.SNUserLeagueListResponse)value, source);
            case 477: return Read((global::GameProtocol.SVisitFriendResponse)value, source);
            case 478: return Read((global::GameProtocol.__n9d1e0e2d9459d06523ad13e2)value, source);
            case 479: return Read((global::GameProtocol.LoginCodes)value, source);
            case 480: return Read((global::GameProtocol.__n7a53cc5deb60512f3dacacc7)value, source);
            case 481: return Read((global::GameProtocol.__nd26b715881de3752c4e857a1)value, source);
            case 482: return Read((global::GameProtocol.__nf94d7226f46fe9ddfec9f135)value, source);
            case 483: return Read((global::GameProtocol.__necabcf9456f655b8133caeb0)value, source);
            case 484: return ReadResponseBatch((global::GameMessages.EntryList)value, source);
            case 485: return ReadResponseEntry((global::GameMessages.EntryList.Entry)value, source);
            case 486: return ReadHashMessage((global::GameProtocol.HashMessage)value, source);
            case 487: return ReadTicksMessage((global::GameProtocol.TicksMessage)value, source);
            case 488: return ReadRectBounds((global::GameProtocol.NestedItem)value, source);
            case 489: return ReadFirstReason(value, source);
            case 490: return ReadGameRet(value, source);
            case 491: return ReadSecondReason(value, source);
            case 492: return ReadFirstRet(value, source);
            case 493: return ReadSecondRet(value, source);
            case 494: return Read((global::GameProtocol.BUILDINGWITHDRAW_cs_REQ)value, source);
            case 495: return Read((global::GameProtocol.BUILDING_ENCHANT_cs_REQ)value, source);
            case 496: return Read((global::GameProtocol.BUILD_BUILDING_cs_REQ)value, source);
            case 497: return Read((global::GameProtocol.BUILD_CANCELBUILD_cs_REQ)value, source);
            case 498: return Read((global::GameProtocol.BUILD_REDUCEFINISHTIME_cs_REQ)value, source);
            case 499: return Read((global::GameProtocol.BUILD_UPGRADELEVEL_cs_REQ)value, source);
            case 500: return Read((global::GameProtocol.BUYCASHSHIELD_cs_REQ)value, source);
            case 501: return Read((global::GameProtocol.BUYGEM_cs_REQ)value, source);
            case 502: return Read((global::GameProtocol.BUYRESOURCE_cs_REQ)value, source);
            case 503: return Read((global::GameProtocol.SELLBUILDING_cs_REQ)value, source);
            case 504: return Read((global::GameProtocol.CANCELCONTINENTCASTLECHANGE_cs_REQ)value, source);
            case 505: return Read((global::GameProtocol.CANCELUPGRADEGACHAITEM_cs_REQ)value, source);
            case 506: return Read((global::GameProtocol.CHATJOIN_cs_REQ)value, source);
            case 507: return Read((global::GameProtocol.CHATLIST_cs_REQ)value, source);
            case 508: return Read((global::GameProtocol.CHATMESSAGE_cs_REQ)value, source);
            case 509: return Read((global::GameProtocol.CHATMOVE_cs_REQ)value, source);
            case 510: return Read((global::GameProtocol.CHEAT_cs_REQ)value, source);
            case 511: return Read((global::GameProtocol.COMBATDESTRUCTSUCCESS_cs_REQ)value, source);
            case 512: return Read((global::GameProtocol.COMBATRESULT_cs_REQ)value, source);
            case 513: return Read((global::GameProtocol.CONFIRMREPORT_cs_REQ)value, source);
            case 514: return Read((global::GameProtocol.CONSIGNSOLDER_cs_REQ)value, source);
            case 515: return Read((global::GameProtocol.CONTINENTCASTLECHANGE_cs_REQ)value, source);
            case 516: return Read((global::GameProtocol.DIRECTEVENTLIST_cs_REQ)value, source);
            case 517: return Read((global::GameProtocol.DUNGEONENT_cs_REQ)value, source);
            case 518: return Read((global::GameProtocol.EDITBUILDING_cs_REQ)value, source);
            case 519: return Read((global::GameProtocol.ENDBUILDBUILDING_cs_REQ)value, source);
            case 520: return Read((global::GameProtocol.ENDCONTINENTCASTLECHANGE_cs_REQ)value, source);
            case 521: return Read((global::GameProtocol.ENDFRIEND_cs_REQ)value, source);
            case 522: return Read((global::GameProtocol.ENDHEROSLEEP_cs_REQ)value, source);
            case 523: return Read((global::GameProtocol.ENDPVEWAR_RESULT_cs_REQ)value, source);
            case 524: return Read((global::GameProtocol.ENDPVEWAR_cs_REQ)value, source);
            case 525: return Read((global::GameProtocol.ENDUPGRADEBUILDING_cs_REQ)value, source);
            case 526: return Read((global::GameProtocol.ENDUPGRADEGACHAITEM_cs_REQ)value, source);
            case 527: return Read((global::GameProtocol.ENDWAR_cs_REQ)value, source);
            case 528: return Read((global::GameProtocol.ENDWITHDRAW_cs_REQ)value, source);
            case 529: return Read((global::GameProtocol.END_EXTEND_UNITS_cs_REQ)value, source);
            case 530: return Read((global::GameProtocol.END_UNIT_BUILD_cs_REQ)value, source);
            case 531: return Read((global::GameProtocol.FRIENDGAMEINFO_cs_REQ)value, source);
            case 532: return Read((global::GameProtocol.FRIENDLIST_cs_REQ)value, source);
            case 533: return Read((global::GameProtocol.GACHACOLLECTION_cs_REQ)value, source);
            case 534: return Read((global::GameProtocol.GACHAITEMUPEXP_cs_REQ)value, source);
            case 535: return Read((global::GameProtocol.GETFRIENDHERO_cs_REQ)value, source);
            case 536: return Read((global::GameProtocol.GETPVECLEAREDMAP_cs_REQ)value, source);
            case 537: return Read((global::GameProtocol.GETSERVERPVEMAP_cs_REQ)value, source);
            case 538: return Read((global::GameProtocol.GRADEUPGACHAITEM_cs_REQ)value, source);
            case 539: return Read((global::GameProtocol.GUILDRANKING_cs_REQ)value, source);
            case 540: return Read((global::GameProtocol.GUILDSIMPLE_cs_REQ)value, source);
            case 541: return Read((global::GameProtocol.GUILD_DELEGATE_AUTHORITY_cs_REQ)value, source);
            case 542: return Read((global::GameProtocol.GUILD_GRANT_AUTHORITY_cs_REQ)value, source);
            case 543: return Read((global::GameProtocol.GUILD_INVITE_cs_REQ)value, source);
            case 544: return Read((global::GameProtocol.GUILD_JOIN_cs_REQ)value, source);
            case 545: return Read((global::GameProtocol.GUILD_KICK_cs_REQ)value, source);
            case 546: return Read((global::GameProtocol.GUILD_LEADEVE_cs_REQ)value, source);
            case 547: return Read((global::GameProtocol.GUILD_MANAGEMENT_cs_REQ)value, source);
            case 548: return Read((global::GameProtocol.GUILD_MEMBER_LIST_cs_REQ)value, source);
            case 549: return Read((global::GameProtocol.GUILD_RANDOMLIST_cs_REQ)value, source);
            case 550: return Read((global::GameProtocol.GUILD_SEARCH_cs_REQ)value, source);
            case 551: return Read((global::GameProtocol.GUILD_SENDTROOP_cs_REQ)value, source);
            case 552: return Read((global::GameProtocol.GUILD_UNITSENDTROOP_cs_REQ)value, source);
            case 553: return Read((global::GameProtocol.GUILD_VISIT_PLAYER_cs_REQ)value, source);
            case 554: return Read((global::GameProtocol.HEROBUFFCLEAR_cs_REQ)value, source);
            case 555: return Read((global::GameProtocol.HEROBUFFENCHANT_cs_REQ)value, source);
            case 556: return Read((global::GameProtocol.HEROBUFFEQUIP_cs_REQ)value, source);
            case 557: return Read((global::GameProtocol.HEROSLEEP_cs_REQ)value, source);
            case 558: return Read((global::GameProtocol.IMMEDIATELYALLHEROSLEEP_cs_REQ)value, source);
            case 559: return Read((global::GameProtocol.IMMEDIATELYCONTINENTCASTLECHANGE_cs_REQ)value, source);
            case 560: return Read((global::GameProtocol.IMMEDIATELYHEROSLEEP_cs_REQ)value, source);
            case 561: return Read((global::GameProtocol.IMMEDIATELYUPGRADEGACHAITEM_cs_REQ)value, source);
            case 562: return Read((global::GameProtocol.IMMEDIATELY_UNIT_BUILD_cs_REQ)value, source);
            case 563: return Read((global::GameProtocol.LOADPLAYER_cs_REQ)value, source);
            case 564: return Read((global::GameProtocol.LOADWARINFO_cs_REQ)value, source);
            case 565: return Read((global::GameProtocol.MISSIONLIST_cs_REQ)value, source);
            case 566: return Read((global::GameProtocol.MISSIONREWARD_cs_REQ)value, source);
            case 567: return Read((global::GameProtocol.MOVEMULTIWALL_cs_REQ)value, source);
            case 568: return Read((global::GameProtocol.MYGUILDLEAGUE_cs_REQ)value, source);
            case 569: return Read((global::GameProtocol.NEXTSTAGE_cs_REQ)value, source);
            case 570: return Read((global::GameProtocol.OPENWALL_cs_REQ)value, source);
            case 571: return Read((global::GameProtocol.PING_cs_REQ)value, source);
            case 572: return Read((global::GameProtocol.PLAYERRANKING_cs_REQ)value, source);
            case 573: return Read((global::GameProtocol.PROCESSGEM_cs_REQ)value, source);
            case 574: return Read((global::GameProtocol.PURCHASE_CASH_cs_REQ)value, source);
            case 575: return Read((global::GameProtocol.PURCHASE_MEDAL_cs_REQ)value, source);
            case 576: return Read((global::GameProtocol.PURCHASE_STAMINA_cs_REQ)value, source);
            case 577: return Read((global::GameProtocol.PVEDIEUNITRESULT_cs_REQ)value, source);
            case 578: return Read((global::GameProtocol.PVPCHARM_cs_REQ)value, source);
            case 579: return Read((global::GameProtocol.READYPVEWAR_cs_REQ)value, source);
            case 580: return Read((global::GameProtocol.REDUCETIMEMULTIITEM_cs_REQ)value, source);
            case 581: return Read((global::GameProtocol.REDUCETIME_cs_REQ)value, source);
            case 582: return Read((global::GameProtocol.REGISTERFRIEND_cs_REQ)value, source);
            case 583: return Read((global::GameProtocol.REMOVEENVOBJECTCOMPLETE_cs_REQ)value, source);
            case 584: return Read((global::GameProtocol.REMOVEENVOBJECT_cs_REQ)value, source);
            case 585: return Read((global::GameProtocol.REPAIR_TRAP_cs_REQ)value, source);
            case 586: return Read((global::GameProtocol.REPLAYEND_cs_REQ)value, source);
            case 587: return Read((global::GameProtocol.REPLAYLIST_cs_REQ)value, source);
            case 588: return Read((global::GameProtocol.REPORTLIST_cs_REQ)value, source);
            case 589: return Read((global::GameProtocol.REQENVOBJECTCHECK_cs_REQ)value, source);
            case 590: return Read((global::GameProtocol.REQUEST_CREATE_cs_REQ)value, source);
            case 591: return Read((global::GameProtocol.REQUEST_FRIEND_INVITE_cs_REQ)value, source);
            case 592: return Read((global::GameProtocol.REQUEST_FRIEND_STATUS_cs_REQ)value, source);
            case 593: return Read((global::GameProtocol.REQUEST_REGISTER_NICKNAME_cs_REQ)value, source);
            case 594: return Read((global::GameProtocol.RESETPINGPONGTIMER_cs_REQ)value, source);
            case 595: return Read((global::GameProtocol.RESETTUTORIAL_cs_REQ)value, source);
            case 596: return Read((global::GameProtocol.RESPONSE_EVENT_PURCHASE_cs_REQ)value, source);
            case 597: return Read((global::GameProtocol.RUNGACHA_cs_REQ)value, source);
            case 598: return Read((global::GameProtocol.SAVEWORLD_cs_REQ)value, source);
            case 599: return Read((global::GameProtocol.SEARCHENEMY_cs_REQ)value, source);
            case 600: return Read((global::GameProtocol.SEARCHFRIEND_cs_REQ)value, source);
            case 601: return Read((global::GameProtocol.SELLGACHAITEM_cs_REQ)value, source);
            case 602: return Read((global::GameProtocol.SETCHECKSUMPVEMAP_cs_REQ)value, source);
            case 603: return Read((global::GameProtocol.SHOPBUYITEM_cs_REQ)value, source);
            case 604: return Read((global::GameProtocol.STARTEDITMODE_cs_REQ)value, source);
            case 605: return Read((global::GameProtocol.STARTPVEWAR_cs_REQ)value, source);
            case 606: return Read((global::GameProtocol.STARTWAR_cs_REQ)value, source);
            case 607: return Read((global::GameProtocol.START_TYPE_CHANGE_cs_REQ)value, source);
            case 608: return Read((global::GameProtocol.START_TYPE_REQUEST_cs_REQ)value, source);
            case 609: return Read((global::GameProtocol.TILTMAINSIGHT_cs_REQ)value, source);
            case 610: return Read((global::GameProtocol.UNITEQUIP_cs_REQ)value, source);
            case 611: return Read((global::GameProtocol.UNITMOVE_cs_REQ)value, source);
            case 612: return Read((global::GameProtocol.UNIT_BUILD_cs_REQ)value, source);
            case 613: return Read((global::GameProtocol.UNKNOWNERRORCODE_cs_REQ)value, source);
            case 614: return Read((global::GameProtocol.UPGRADEBUILDING_cs_REQ)value, source);
            case 615: return Read((global::GameProtocol.UPGRADEGACHAITEM_cs_REQ)value, source);
            case 616: return Read((global::GameProtocol.UPGRADEMULTIWALL_cs_REQ)value, source);
            case 617: return Read((global::GameProtocol.UPGRADE_BUILDING_ENCHANT_ITEM_cs_REQ)value, source);
            case 618: return Read((global::GameProtocol.USER_LEAGUELIST_cs_REQ)value, source);
            case 619: return Read((global::GameProtocol.VISITFRIEND_cs_REQ)value, source);
            case 620: return Read((global::GameProtocol.EQUIPBUILDINGENCHANTGACHAITEM_cs_REQ)value, source);
            case 621: return Read((global::GameProtocol.SEARCHCHESTITEM_cs_REQ)value, source);
            case 622: return Read((global::GameProtocol.ENDWARREWARD_cs_REQ)value, source);
            case 623: return Read((global::GameProtocol.CHECKRESOURCESYNC_cs_REQ)value, source);
            case 624: return Read((global::GameProtocol.CHECKPRICESYNC_cs_REQ)value, source);
            case 625: return Read((global::GameProtocol.SHOWNICKNAME_cs_REQ)value, source);
            case 626: return Read((global::GameProtocol.GACHAITEMLIST_cs_REQ)value, source);
            case 627: return Read((global::GameProtocol.STARTEMULATEBATTLE_cs_REQ)value, source);
            case 628: return Read((global::GameProtocol.STARTEMULATEPVEREPLAY_cs_REQ)value, source);
            case 629: return Read((global::GameProtocol.FORCEDFINISHTUTORIAL_cs_REQ)value, source);
            case 630: return Read((global::GameProtocol.ITEMCHESTCOMPLETE_cs_REQ)value, source);
            case 631: return Read((global::GameProtocol.DEATHPENALTYACK_cs_REQ)value, source);
            case 632: return Read((global::GameProtocol.PURCHASESTART_cs_REQ)value, source);
            case 633: return Read((global::GameProtocol.GUILDJOININFO_cs_REQ)value, source);
            case 634: return Read((global::GameProtocol.UNITPRODUCECOUNT_cs_REQ)value, source);
            case 635: return Read((global::GameProtocol.HEROBUFFWITHDRAW_cs_REQ)value, source);
            case 636: return Read((global::GameProtocol.DOWNENCHANT_cs_REQ)value, source);
            case 637: return Read((global::GameProtocol.ENCHANTITEM_cs_REQ)value, source);
            case 638: return Read((global::GameProtocol.FRIENDSELECTED_cs_REQ)value, source);
            case 639: return Read((global::GameProtocol.CHANGETOPVEATTACK_cs_REQ)value, source);
            case 640: return Read((global::GameProtocol.SNBattleListResponse)value, source);
            case 641: return Read((global::GameProtocol.SNPacketBuildBuildingResponse)value, source);
            case 642: return Read((global::GameProtocol.SNPacketBuildEnd)value, source);
            case 643: return Read((global::GameProtocol.SNPacketUpgradeEnd)value, source);
            case 644: return Read((global::GameProtocol.SNPacketUpgradeUnitResponse)value, source);
            case 645: return Read((global::GameProtocol.SNPlayer)value, source);
            case 646: return Read((global::GameProtocol.SRegisterFriendResponse)value, source);
        }
        return null;
    }

    /// <summary>
    /// A message with no known fields: only the unknown fields kept by the reader are written back.
    /// </summary>
    private static void Write<T>(T instance, ProtoWriter writer) where T : class, IExtensible
    {
        if (((object)instance).GetType() != typeof(T)) TypeModel.ThrowUnexpectedSubtype(typeof(T), ((object)instance).GetType());
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads a message with no known fields: every field is kept as extension data, so it survives a rewrite.
    /// </summary>
    private static T Read<T>(T instance, ProtoReader reader) where T : class, IExtensible, new()
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new T(), reader);
            reader.AppendExtensionData(instance);
        }
        if (instance == null) ProtoReader.NoteObject(instance = new T(), reader);
        return instance;
    }

    private static void Write(global::GameMessages.WorldSnapshot instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameMessages.WorldSnapshot)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameMessages.WorldSnapshot), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.IsOpen, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.IsPvp, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Weather, writer);
        if (instance.Quests != null)
        {
            foreach (global::GameMessages.ServerTimeSync item in instance.Quests)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                WriteEnvelopeItem(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.Achievements != null)
        {
            foreach (global::GameMessages.ItemEntry item in instance.Achievements)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                WriteGroupRecord(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.MapId, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Tick, writer);
        if (instance.Shops != null)
        {
            foreach (global::GameMessages.CharacterStats item in instance.Shops)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                WriteScoreRecord(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.HasBoss, writer);
        if (instance.Skills != null)
        {
            foreach (global::GameMessages.UnitInfo2 item in instance.Skills)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                WriteEffect(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.IsNight, writer);
        ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Population, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static void Write(global::GameMessages.EmptyRequest instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameMessages.EmptyRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameMessages.EmptyRequest), ((object)instance).GetType());
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameMessages.PlayerProfile3 Read(global::GameMessages.PlayerProfile3 instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameMessages.PlayerProfile3(), reader);
            switch (num)
            {
                case 1:
                    instance.UserId = reader.ReadUInt64();
                    break;
                case 2:
                    instance.Level = reader.ReadInt32();
                    break;
                case 3:
                    instance.Experience = reader.ReadInt32();
                    break;
                case 4:
                    instance.Vip = reader.ReadInt32();
                    break;
                case 5:
                    instance.Nickname = reader.ReadString();
                    break;
                case 6:
                    instance.Avatar = reader.ReadInt32();
                    break;
                case 7:
                    instance.Title = reader.ReadInt32();
                    break;
                case 8:
                    instance.Guild = reader.ReadInt32();
                    break;
                case 9:
                    instance.Power = reader.ReadInt32();
                    break;
                case 10:
                    instance.Wins = reader.ReadInt32();
                    break;
                case 11:
                    instance.Losses = reader.ReadInt32();
                    break;
                case 12:
                    instance.Rating = reader.ReadInt32();
                    break;
                case 13:
                    instance.Gold = reader.ReadInt32();
                    break;
                case 14:
                    instance.Signature = reader.ReadString();
                    break;
                case 15:
                    instance.Region = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameMessages.PlayerProfile3(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.CounterRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.CounterRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.CounterRecord), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.CounterId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.Value, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static void Write(global::GameProtocol.CounterTable.CounterPair instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.CounterTable.CounterPair)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.CounterTable.CounterPair), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Count, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.Position Read(global::GameProtocol.Position instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.Position(), reader);
            switch (num)
            {
                case 1:
                    instance.X = reader.ReadInt32();
                    break;
                case 2:
                    instance.Y = reader.ReadInt32();
                    break;
                case 3:
                    instance.Z = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.Position(), reader);
        return instance;
    }

    private static void Write(global::GameMessages.RankingBoard instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameMessages.RankingBoard)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameMessages.RankingBoard), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.GuildId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.LeaderId, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Level, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.MemberCount, writer);
        if (instance.Ranks != null)
        {
            foreach (global::GameMessages.RankingBoard.RankEntry item in instance.Ranks)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                WriteInventoryItem(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameMessages.RankingBoard Read(global::GameMessages.RankingBoard instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameMessages.RankingBoard(), reader);
            switch (num)
            {
                case 1:
                    instance.GuildId = reader.ReadUInt64();
                    break;
                case 2:
                    instance.LeaderId = reader.ReadUInt64();
                    break;
                case 3:
                    instance.Level = reader.ReadInt32();
                    break;
                case 4:
                    instance.MemberCount = reader.ReadInt32();
                    break;
                case 5:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.Ranks.Add(ReadInventoryItem((global::GameMessages.RankingBoard.RankEntry)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameMessages.RankingBoard(), reader);
        return instance;
    }

    private static void WriteInventoryItem(global::GameMessages.RankingBoard.RankEntry instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameMessages.RankingBoard.RankEntry)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameMessages.RankingBoard.RankEntry), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.PlayerId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Rank, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Score, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameMessages.RankingBoard.RankEntry ReadInventoryItem(global::GameMessages.RankingBoard.RankEntry instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameMessages.RankingBoard.RankEntry(), reader);
            switch (num)
            {
                case 1:
                    instance.PlayerId = reader.ReadUInt64();
                    break;
                case 2:
                    instance.Rank = reader.ReadInt32();
                    break;
                case 3:
                    instance.Score = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameMessages.RankingBoard.RankEntry(), reader);
        return instance;
    }

    private static void WriteModifier(global::GameMessages.Effect instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameMessages.Effect)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameMessages.Effect), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Kind, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Amount, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameMessages.Effect ReadModifier(global::GameMessages.Effect instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameMessages.Effect(), reader);
            switch (num)
            {
                case 1:
                    instance.Kind = reader.ReadInt32();
                    break;
                case 2:
                    instance.Amount = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameMessages.Effect(), reader);
        return instance;
    }

    private static void WriteEffect(global::GameMessages.UnitInfo2 instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameMessages.UnitInfo2)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameMessages.UnitInfo2), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.UnitId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.PosX, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.PosY, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.IsAlive, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Health, writer);
        if (instance.Effects != null)
        {
            foreach (global::GameMessages.Effect item in instance.Effects)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                WriteModifier(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Team, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameMessages.UnitInfo2 ReadEffect(global::GameMessages.UnitInfo2 instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameMessages.UnitInfo2(), reader);
            switch (num)
            {
                case 1:
                    instance.UnitId = reader.ReadUInt64();
                    break;
                case 2:
                    instance.PosX = reader.ReadInt32();
                    break;
                case 3:
                    instance.PosY = reader.ReadInt32();
                    break;
                case 4:
                    instance.IsAlive = reader.ReadBoolean();
                    break;
                case 5:
                    instance.Health = reader.ReadInt32();
                    break;
                case 6:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.Effects.Add(ReadModifier((global::GameMessages.Effect)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 7:
                    instance.Team = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameMessages.UnitInfo2(), reader);
        return instance;
    }

    private static void WriteScoreRecord(global::GameMessages.CharacterStats instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameMessages.CharacterStats)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameMessages.CharacterStats), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Level, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Experience, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Gold, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Health, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Mana, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Strength, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Agility, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameMessages.CharacterStats ReadScoreRecord(global::GameMessages.CharacterStats instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameMessages.CharacterStats(), reader);
            switch (num)
            {
                case 1:
                    instance.Level = reader.ReadInt32();
                    break;
                case 2:
                    instance.Experience = reader.ReadInt32();
                    break;
                case 3:
                    instance.Gold = reader.ReadInt32();
                    break;
                case 4:
                    instance.Health = reader.ReadInt32();
                    break;
                case 5:
                    instance.Mana = reader.ReadInt32();
                    break;
                case 6:
                    instance.Strength = reader.ReadInt32();
                    break;
                case 7:
                    instance.Agility = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameMessages.CharacterStats(), reader);
        return instance;
    }

    private static void WriteHeader(global::GameMessages.ItemInfo instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameMessages.ItemInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameMessages.ItemInfo), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Level, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Serial, writer);
        if (instance.Title != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(instance.Title, writer);
        }
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Score, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Rank, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Points, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Gold, writer);
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Energy, writer);
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Stamina, writer);
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Tier, writer);
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Bonus, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameMessages.ItemInfo ReadHeader(global::GameMessages.ItemInfo instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameMessages.ItemInfo(), reader);
            switch (num)
            {
                case 1:
                    instance.Level = reader.ReadInt32();
                    break;
                case 2:
                    instance.Serial = reader.ReadInt32();
                    break;
                case 3:
                    instance.Title = reader.ReadString();
                    break;
                case 4:
                    instance.Score = reader.ReadInt32();
                    break;
                case 5:
                    instance.Rank = reader.ReadInt32();
                    break;
                case 6:
                    instance.Points = reader.ReadInt32();
                    break;
                case 7:
                    instance.Gold = reader.ReadInt32();
                    break;
                case 8:
                    instance.Energy = reader.ReadInt32();
                    break;
                case 9:
                    instance.Stamina = reader.ReadInt32();
                    break;
                case 10:
                    instance.Tier = reader.ReadInt32();
                    break;
                case 11:
                    instance.Bonus = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameMessages.ItemInfo(), reader);
        return instance;
    }

    private static void WriteItemRecord(global::GameMessages.AccountInfo2 instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameMessages.AccountInfo2)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameMessages.AccountInfo2), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.AccountId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Serial, writer);
        if (instance.Name != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(instance.Name, writer);
        }
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Region, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Rating, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Wins, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Losses, writer);
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Draws, writer);
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Streak, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameMessages.AccountInfo2 ReadItemRecord(global::GameMessages.AccountInfo2 instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameMessages.AccountInfo2(), reader);
            switch (num)
            {
                case 1:
                    instance.AccountId = reader.ReadUInt64();
                    break;
                case 2:
                    instance.Serial = reader.ReadInt32();
                    break;
                case 3:
                    instance.Name = reader.ReadString();
                    break;
                case 4:
                    instance.Region = reader.ReadInt32();
                    break;
                case 5:
                    instance.Rating = reader.ReadInt32();
                    break;
                case 6:
                    instance.Wins = reader.ReadInt32();
                    break;
                case 7:
                    instance.Losses = reader.ReadInt32();
                    break;
                case 8:
                    instance.Draws = reader.ReadInt32();
                    break;
                case 9:
                    instance.Streak = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameMessages.AccountInfo2(), reader);
        return instance;
    }

    private static void WriteGroupRecord(global::GameMessages.ItemEntry instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameMessages.ItemEntry)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameMessages.ItemEntry), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.ItemId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Count, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameMessages.ItemEntry ReadGroupRecord(global::GameMessages.ItemEntry instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameMessages.ItemEntry(), reader);
            switch (num)
            {
                case 1:
                    instance.ItemId = reader.ReadUInt64();
                    break;
                case 2:
                    instance.Count = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameMessages.ItemEntry(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.__n1e2eadba7fb98449151906ce instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.__n1e2eadba7fb98449151906ce)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.__n1e2eadba7fb98449151906ce), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.newMail, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__ne77b9a9ae9e30b0dbdb6f510, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__ne52d9c508c502347344d8c07, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.__ndbc1b4c900ffe48d575b5da5, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.mailType, writer);
        if (instance.msg != null)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            ProtoWriter.WriteString(instance.msg, writer);
        }
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__n084fed08b978af4d7d196a74, writer);
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__n67586e98fad27da0b9968bc0, writer);
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.fromPlayerId, writer);
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__nbeead77994cf573341ec17b5, writer);
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__nca358758f6d27e6cf4527293, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.__n1e2eadba7fb98449151906ce Read(global::GameProtocol.__n1e2eadba7fb98449151906ce instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.__n1e2eadba7fb98449151906ce(), reader);
            switch (num)
            {
                case 1:
                    instance.newMail = reader.ReadBoolean();
                    break;
                case 2:
                    instance.__ne77b9a9ae9e30b0dbdb6f510 = reader.ReadInt32();
                    break;
                case 3:
                    instance.__ne52d9c508c502347344d8c07 = reader.ReadInt32();
                    break;
                case 4:
                    instance.__ndbc1b4c900ffe48d575b5da5 = reader.ReadUInt64();
                    break;
                case 5:
                    instance.mailType = reader.ReadInt32();
                    break;
                case 6:
                    instance.msg = reader.ReadString();
                    break;
                case 7:
                    instance.__n084fed08b978af4d7d196a74 = reader.ReadInt32();
                    break;
                case 8:
                    instance.__n67586e98fad27da0b9968bc0 = reader.ReadInt32();
                    break;
                case 9:
                    instance.fromPlayerId = reader.ReadUInt64();
                    break;
                case 10:
                    instance.__nbeead77994cf573341ec17b5 = reader.ReadInt32();
                    break;
                case 11:
                    instance.__nca358758f6d27e6cf4527293 = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.__n1e2eadba7fb98449151906ce(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.__n8553b42f632bfb7fa1f436ce instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.__n8553b42f632bfb7fa1f436ce)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.__n8553b42f632bfb7fa1f436ce), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__ne52d9c508c502347344d8c07, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__ne77b9a9ae9e30b0dbdb6f510, writer);
        if (instance.__n084fed08b978af4d7d196a74 != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(instance.__n084fed08b978af4d7d196a74, writer);
        }
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.honor, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.__ndbc1b4c900ffe48d575b5da5, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.playerLv, writer);
        if (instance.playerName != null)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            ProtoWriter.WriteString(instance.playerName, writer);
        }
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__nca358758f6d27e6cf4527293, writer);
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__n67586e98fad27da0b9968bc0, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.__n8553b42f632bfb7fa1f436ce Read(global::GameProtocol.__n8553b42f632bfb7fa1f436ce instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.__n8553b42f632bfb7fa1f436ce(), reader);
            switch (num)
            {
                case 1:
                    instance.__ne52d9c508c502347344d8c07 = reader.ReadInt32();
                    break;
                case 2:
                    instance.__ne77b9a9ae9e30b0dbdb6f510 = reader.ReadInt32();
                    break;
                case 3:
                    instance.__n084fed08b978af4d7d196a74 = reader.ReadString();
                    break;
                case 4:
                    instance.honor = reader.ReadInt32();
                    break;
                case 5:
                    instance.__ndbc1b4c900ffe48d575b5da5 = reader.ReadUInt64();
                    break;
                case 6:
                    instance.playerLv = reader.ReadInt32();
                    break;
                case 7:
                    instance.playerName = reader.ReadString();
                    break;
                case 8:
                    instance.__nca358758f6d27e6cf4527293 = reader.ReadInt32();
                    break;
                case 9:
                    instance.__n67586e98fad27da0b9968bc0 = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.__n8553b42f632bfb7fa1f436ce(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.__nee9040f65c341855e070ff43 instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.__nee9040f65c341855e070ff43)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.__nee9040f65c341855e070ff43), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__ndbc1b4c900ffe48d575b5da5, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__ne77b9a9ae9e30b0dbdb6f510, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__n084fed08b978af4d7d196a74, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__ne52d9c508c502347344d8c07, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__n67586e98fad27da0b9968bc0, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__nca358758f6d27e6cf4527293, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__n2b4c342f5433ebe591a1da77, writer);
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__ne7cf46a078fed4fafd0b5e3a, writer);
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__nbeead77994cf573341ec17b5, writer);
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__nef6cbd2161eaea7943ce8693, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.__nee9040f65c341855e070ff43 Read(global::GameProtocol.__nee9040f65c341855e070ff43 instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.__nee9040f65c341855e070ff43(), reader);
            switch (num)
            {
                case 1:
                    instance.__ndbc1b4c900ffe48d575b5da5 = reader.ReadInt32();
                    break;
                case 2:
                    instance.__ne77b9a9ae9e30b0dbdb6f510 = reader.ReadInt32();
                    break;
                case 3:
                    instance.__n084fed08b978af4d7d196a74 = reader.ReadInt32();
                    break;
                case 4:
                    instance.__ne52d9c508c502347344d8c07 = reader.ReadInt32();
                    break;
                case 5:
                    instance.__n67586e98fad27da0b9968bc0 = reader.ReadInt32();
                    break;
                case 6:
                    instance.__nca358758f6d27e6cf4527293 = reader.ReadInt32();
                    break;
                case 7:
                    instance.__n2b4c342f5433ebe591a1da77 = reader.ReadInt32();
                    break;
                case 8:
                    instance.__ne7cf46a078fed4fafd0b5e3a = reader.ReadInt32();
                    break;
                case 9:
                    instance.__nbeead77994cf573341ec17b5 = reader.ReadInt32();
                    break;
                case 10:
                    instance.__nef6cbd2161eaea7943ce8693 = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.__nee9040f65c341855e070ff43(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.__n14c85afd45ee6028313acea4 instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.__n14c85afd45ee6028313acea4)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.__n14c85afd45ee6028313acea4), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(instance.__ndbc1b4c900ffe48d575b5da5, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(instance.__n084fed08b978af4d7d196a74, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(instance.__n051e035252be9931151b6eb5, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(instance.__ne77b9a9ae9e30b0dbdb6f510, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(instance.__ne52d9c508c502347344d8c07, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(instance.time, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.stateKey, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.__n14c85afd45ee6028313acea4 Read(global::GameProtocol.__n14c85afd45ee6028313acea4 instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.__n14c85afd45ee6028313acea4(), reader);
            switch (num)
            {
                case 1:
                    instance.__ndbc1b4c900ffe48d575b5da5 = reader.ReadUInt32();
                    break;
                case 2:
                    instance.__n084fed08b978af4d7d196a74 = reader.ReadUInt32();
                    break;
                case 3:
                    instance.__n051e035252be9931151b6eb5 = reader.ReadUInt32();
                    break;
                case 4:
                    instance.__ne77b9a9ae9e30b0dbdb6f510 = reader.ReadUInt32();
                    break;
                case 5:
                    instance.__ne52d9c508c502347344d8c07 = reader.ReadUInt32();
                    break;
                case 6:
                    instance.time = reader.ReadSingle();
                    break;
                case 7:
                    instance.stateKey = reader.ReadUInt64();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.__n14c85afd45ee6028313acea4(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.__nc3cc23dd4a7202e19f344b6a instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.__nc3cc23dd4a7202e19f344b6a)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.__nc3cc23dd4a7202e19f344b6a), ((object)instance).GetType());
        if (instance.__ndbc1b4c900ffe48d575b5da5 != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(instance.__ndbc1b4c900ffe48d575b5da5, writer);
            Write(instance.__ndbc1b4c900ffe48d575b5da5, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
        ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(instance.time, writer);
        if (instance.list != null)
        {
            foreach (global::GameProtocol.__n14c85afd45ee6028313acea4 item in instance.list)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.__nc3cc23dd4a7202e19f344b6a Read(global::GameProtocol.__nc3cc23dd4a7202e19f344b6a instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.__nc3cc23dd4a7202e19f344b6a(), reader);
            switch (num)
            {
                case 1:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.__ndbc1b4c900ffe48d575b5da5 = Read(instance.__ndbc1b4c900ffe48d575b5da5, reader);
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 2:
                    instance.time = reader.ReadSingle();
                    break;
                case 3:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.list.Add(Read((global::GameProtocol.__n14c85afd45ee6028313acea4)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.__nc3cc23dd4a7202e19f344b6a(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SEndWarResultResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SEndWarResultResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SEndWarResultResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Ret, writer);
        if (instance.ConsumedHero != null)
        {
            foreach (global::GameProtocol.SEndWarResultResponse.ConsumedHeroRecord item in instance.ConsumedHero)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.Buildings != null)
        {
            foreach (global::GameProtocol.SEndWarResultResponse.BuildingsRecord item in instance.Buildings)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.AddGachaToken, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.AddResource, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.AddPower, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SEndWarResultResponse Read(global::GameProtocol.SEndWarResultResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SEndWarResultResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.Ret = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.ConsumedHero.Add(Read((global::GameProtocol.SEndWarResultResponse.ConsumedHeroRecord)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 3:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.Buildings.Add(Read((global::GameProtocol.SEndWarResultResponse.BuildingsRecord)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 4:
                    instance.AddGachaToken = reader.ReadInt32();
                    break;
                case 5:
                    instance.AddResource = reader.ReadInt32();
                    break;
                case 6:
                    instance.AddPower = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SEndWarResultResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNServiceInCityMemberChange instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNServiceInCityMemberChange)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNServiceInCityMemberChange), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Result, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.LeaveID, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.EnterID, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.EnterGuildID, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.EnterGP, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.EnterGMS, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNServiceInCityMemberChange Read(global::GameProtocol.SNServiceInCityMemberChange instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNServiceInCityMemberChange(), reader);
            switch (num)
            {
                case 1:
                    instance.Result = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.LeaveID = reader.ReadInt32();
                    break;
                case 3:
                    instance.EnterID = reader.ReadInt32();
                    break;
                case 4:
                    instance.EnterGuildID = reader.ReadInt32();
                    break;
                case 5:
                    instance.EnterGP = reader.ReadInt32();
                    break;
                case 6:
                    instance.EnterGMS = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNServiceInCityMemberChange(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SFriendListResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SFriendListResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SFriendListResponse), ((object)instance).GetType());
        if (instance.Friends != null)
        {
            foreach (global::GameProtocol.SFriendListResponse.FriendsRecord item in instance.Friends)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SFriendListResponse Read(global::GameProtocol.SFriendListResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SFriendListResponse(), reader);
            switch (num)
            {
                case 1:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.Friends.Add(Read((global::GameProtocol.SFriendListResponse.FriendsRecord)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SFriendListResponse(), reader);
        return instance;
    }

    private static void WriteItem(global::GameMessages.Dimensions2 instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameMessages.Dimensions2)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameMessages.Dimensions2), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Row, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Column, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Width, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Height, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameMessages.Dimensions2 ReadItem(global::GameMessages.Dimensions2 instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameMessages.Dimensions2(), reader);
            switch (num)
            {
                case 1:
                    instance.Row = reader.ReadInt32();
                    break;
                case 2:
                    instance.Column = reader.ReadInt32();
                    break;
                case 3:
                    instance.Width = reader.ReadInt32();
                    break;
                case 4:
                    instance.Height = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameMessages.Dimensions2(), reader);
        return instance;
    }

    private static void Write(global::GameMessages.TeamInfo instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameMessages.TeamInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameMessages.TeamInfo), ((object)instance).GetType());
        if (instance.Members != null)
        {
            foreach (global::GameMessages.TeamInfo.TeamMember item in instance.Members)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                WriteStateMessage(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.TeamId, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.CaptainId, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.IsLocked, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameMessages.ResultInfo Read(global::GameMessages.ResultInfo instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameMessages.ResultInfo(), reader);
            switch (num)
            {
                case 1:
                    instance.Result = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.AttackerId = reader.ReadUInt64();
                    break;
                case 3:
                    instance.DefenderId = reader.ReadUInt64();
                    break;
                case 4:
                    instance.Damage = reader.ReadInt32();
                    break;
                case 5:
                    instance.CriticalHits = reader.ReadInt32();
                    break;
                case 6:
                    instance.Timestamp = reader.ReadUInt64();
                    break;
                case 7:
                    instance.Combo = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameMessages.ResultInfo(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNBuildingEnchantResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNBuildingEnchantResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNBuildingEnchantResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ret, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.resource, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.building_uid, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.building_server_id, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.gacha_item_uid, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.enchant_count, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.update_server_id, writer);
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.update_object_type, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNBuildingEnchantResponse Read(global::GameProtocol.SNBuildingEnchantResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNBuildingEnchantResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.ret = reader.ReadInt32();
                    break;
                case 2:
                    instance.resource = reader.ReadInt32();
                    break;
                case 3:
                    instance.building_uid = reader.ReadInt32();
                    break;
                case 4:
                    instance.building_server_id = reader.ReadInt32();
                    break;
                case 5:
                    instance.gacha_item_uid = reader.ReadUInt64();
                    break;
                case 6:
                    instance.enchant_count = reader.ReadInt32();
                    break;
                case 7:
                    instance.update_server_id = reader.ReadInt32();
                    break;
                case 8:
                    instance.update_object_type = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNBuildingEnchantResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNBuildingWithdrawResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNBuildingWithdrawResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNBuildingWithdrawResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.ret, writer);
        if (instance.listNewInventoryItem != null)
        {
            foreach (global::GameProtocol.SNBuildingWithdrawResponse.listNewInventoryItemRecord item in instance.listNewInventoryItem)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNBuildingWithdrawResponse Read(global::GameProtocol.SNBuildingWithdrawResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNBuildingWithdrawResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.ret = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.listNewInventoryItem.Add(Read((global::GameProtocol.SNBuildingWithdrawResponse.listNewInventoryItemRecord)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNBuildingWithdrawResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNPacketUnitChildObject instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNPacketUnitChildObject)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNPacketUnitChildObject), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.unitObjectId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.unitObjectUniqueId, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.childDbId, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.childObjectUniqueId, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.level, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNPacketUnitChildObject Read(global::GameProtocol.SNPacketUnitChildObject instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNPacketUnitChildObject(), reader);
            switch (num)
            {
                case 1:
                    instance.unitObjectId = reader.ReadUInt64();
                    break;
                case 2:
                    instance.unitObjectUniqueId = reader.ReadInt32();
                    break;
                case 3:
                    instance.childDbId = reader.ReadUInt64();
                    break;
                case 4:
                    instance.childObjectUniqueId = reader.ReadInt32();
                    break;
                case 5:
                    instance.level = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNPacketUnitChildObject(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNPacketRetryBuildResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNPacketRetryBuildResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNPacketRetryBuildResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.dbId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.uniqueId, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.errorCode, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNPacketRetryBuildResponse Read(global::GameProtocol.SNPacketRetryBuildResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNPacketRetryBuildResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.dbId = reader.ReadUInt64();
                    break;
                case 2:
                    instance.uniqueId = reader.ReadInt32();
                    break;
                case 3:
                    instance.errorCode = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNPacketRetryBuildResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNBuyCashShieldResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNBuyCashShieldResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNBuyCashShieldResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ret, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.shield_time, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNBuyCashShieldResponse Read(global::GameProtocol.SNBuyCashShieldResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNBuyCashShieldResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.ret = reader.ReadInt32();
                    break;
                case 2:
                    instance.shield_time = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNBuyCashShieldResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNCancelBuildBuildingResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNCancelBuildBuildingResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNCancelBuildBuildingResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.ret, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.destObjectTypeID, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.objectTypeID, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.itemSN, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.objectID, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNCancelBuildBuildingResponse Read(global::GameProtocol.SNCancelBuildBuildingResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNCancelBuildBuildingResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.ret = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.destObjectTypeID = reader.ReadInt32();
                    break;
                case 3:
                    instance.objectTypeID = reader.ReadInt32();
                    break;
                case 4:
                    instance.itemSN = reader.ReadInt32();
                    break;
                case 5:
                    instance.objectID = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNCancelBuildBuildingResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNCancelChangeAIObjectResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNCancelChangeAIObjectResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNCancelChangeAIObjectResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.RetCode, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.BaseItemObjectId, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.BaseItemObjectType, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.CancelUsingItemObjectId, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.BackupItemObjectId, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNCancelChangeAIObjectResponse Read(global::GameProtocol.SNCancelChangeAIObjectResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNCancelChangeAIObjectResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.RetCode = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.BaseItemObjectId = reader.ReadInt32();
                    break;
                case 3:
                    instance.BaseItemObjectType = reader.ReadInt32();
                    break;
                case 4:
                    instance.CancelUsingItemObjectId = reader.ReadInt32();
                    break;
                case 5:
                    instance.BackupItemObjectId = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNCancelChangeAIObjectResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNCancelUpgradeGachaItemResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNCancelUpgradeGachaItemResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNCancelUpgradeGachaItemResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.eRes, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.building_item_serial, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.continent, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.item_id, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.isFinish, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.next_item_id, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNCancelUpgradeGachaItemResponse Read(global::GameProtocol.SNCancelUpgradeGachaItemResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNCancelUpgradeGachaItemResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.eRes = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.building_item_serial = reader.ReadInt32();
                    break;
                case 3:
                    instance.continent = reader.ReadInt32();
                    break;
                case 4:
                    instance.item_id = reader.ReadInt32();
                    break;
                case 5:
                    instance.isFinish = reader.ReadBoolean();
                    break;
                case 6:
                    instance.next_item_id = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNCancelUpgradeGachaItemResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNChangeAIObjectResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNChangeAIObjectResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNChangeAIObjectResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.RetCode, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.BaseItemObjectId, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.BaseItemObjectType, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.NewUsingItemObjectId, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.NewUsingItemObjectType, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ReplaceItemObjectId, writer);
        if (instance.RewardItems != null)
        {
            foreach (global::GameProtocol.SNChangeAIObjectResponse.RewardItemsRecord item in instance.RewardItems)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNChangeAIObjectResponse Read(global::GameProtocol.SNChangeAIObjectResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNChangeAIObjectResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.RetCode = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.BaseItemObjectId = reader.ReadInt32();
                    break;
                case 3:
                    instance.BaseItemObjectType = reader.ReadInt32();
                    break;
                case 4:
                    instance.NewUsingItemObjectId = reader.ReadInt32();
                    break;
                case 5:
                    instance.NewUsingItemObjectType = reader.ReadInt32();
                    break;
                case 6:
                    instance.ReplaceItemObjectId = reader.ReadInt32();
                    break;
                case 7:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.RewardItems.Add(Read((global::GameProtocol.SNChangeAIObjectResponse.RewardItemsRecord)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNChangeAIObjectResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNChangeGuildStateServerSend instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNChangeGuildStateServerSend)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNChangeGuildStateServerSend), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Result, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.GuildId, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Position, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.State, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNChangeGuildStateServerSend Read(global::GameProtocol.SNChangeGuildStateServerSend instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNChangeGuildStateServerSend(), reader);
            switch (num)
            {
                case 1:
                    instance.Result = reader.ReadInt32();
                    break;
                case 2:
                    instance.GuildId = reader.ReadInt32();
                    break;
                case 3:
                    instance.Position = reader.ReadInt32();
                    break;
                case 4:
                    instance.State = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNChangeGuildStateServerSend(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNChatJoinResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNChatJoinResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNChatJoinResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.__ndbc1b4c900ffe48d575b5da5, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNChatJoinResponse Read(global::GameProtocol.SNChatJoinResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNChatJoinResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.__ndbc1b4c900ffe48d575b5da5 = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNChatJoinResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNChatListResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNChatListResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNChatListResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ret, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNChatListResponse Read(global::GameProtocol.SNChatListResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNChatListResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.ret = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNChatListResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNChatMessageServerSend instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNChatMessageServerSend)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNChatMessageServerSend), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__n084fed08b978af4d7d196a74, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__n2b4c342f5433ebe591a1da77, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__ne77b9a9ae9e30b0dbdb6f510, writer);
        if (instance.__ndbc1b4c900ffe48d575b5da5 != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(instance.__ndbc1b4c900ffe48d575b5da5, writer);
        }
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__ne52d9c508c502347344d8c07, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__nca358758f6d27e6cf4527293, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__n67586e98fad27da0b9968bc0, writer);
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__nbeead77994cf573341ec17b5, writer);
        ProtoWriter.WriteFieldHeader(9, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(instance.__n01ba4719c80b6fe911b091a7, writer);
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__nef6cbd2161eaea7943ce8693, writer);
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.iRoomID, writer);
        ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.italker, writer);
        if (instance.talker != null)
        {
            ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
            ProtoWriter.WriteString(instance.talker, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNChatMessageServerSend Read(global::GameProtocol.SNChatMessageServerSend instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNChatMessageServerSend(), reader);
            switch (num)
            {
                case 1:
                    instance.__n084fed08b978af4d7d196a74 = reader.ReadInt32();
                    break;
                case 2:
                    instance.__n2b4c342f5433ebe591a1da77 = reader.ReadInt32();
                    break;
                case 3:
                    instance.__ne77b9a9ae9e30b0dbdb6f510 = reader.ReadInt32();
                    break;
                case 4:
                    instance.__ndbc1b4c900ffe48d575b5da5 = reader.ReadString();
                    break;
                case 5:
                    instance.__ne52d9c508c502347344d8c07 = reader.ReadInt32();
                    break;
                case 6:
                    instance.__nca358758f6d27e6cf4527293 = reader.ReadInt32();
                    break;
                case 7:
                    instance.__n67586e98fad27da0b9968bc0 = reader.ReadInt32();
                    break;
                case 8:
                    instance.__nbeead77994cf573341ec17b5 = reader.ReadInt32();
                    break;
                case 9:
                    instance.__n01ba4719c80b6fe911b091a7 = reader.ReadSingle();
                    break;
                case 10:
                    instance.__nef6cbd2161eaea7943ce8693 = reader.ReadInt32();
                    break;
                case 11:
                    instance.iRoomID = reader.ReadInt32();
                    break;
                case 12:
                    instance.italker = reader.ReadUInt64();
                    break;
                case 13:
                    instance.talker = reader.ReadString();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNChatMessageServerSend(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNChatMessageResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNChatMessageResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNChatMessageResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.__ndbc1b4c900ffe48d575b5da5, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNChatMessageResponse Read(global::GameProtocol.SNChatMessageResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNChatMessageResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.__ndbc1b4c900ffe48d575b5da5 = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNChatMessageResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNChatMoveResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNChatMoveResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNChatMoveResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.__ndbc1b4c900ffe48d575b5da5, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ichannel, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNChatMoveResponse Read(global::GameProtocol.SNChatMoveResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNChatMoveResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.__ndbc1b4c900ffe48d575b5da5 = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.ichannel = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNChatMoveResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNPacketCheat instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNPacketCheat)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNPacketCheat), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.errorCode, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNPacketCheat Read(global::GameProtocol.SNPacketCheat instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNPacketCheat(), reader);
            switch (num)
            {
                case 1:
                    instance.errorCode = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNPacketCheat(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNGuildUnitSendTroopResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNGuildUnitSendTroopResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNGuildUnitSendTroopResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Result, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ItemPosID, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.HabitatUnitType, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNGuildUnitSendTroopResponse Read(global::GameProtocol.SNGuildUnitSendTroopResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildUnitSendTroopResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.Result = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.ItemPosID = reader.ReadInt32();
                    break;
                case 3:
                    instance.HabitatUnitType = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildUnitSendTroopResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNDefenseResultResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNDefenseResultResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNDefenseResultResponse), ((object)instance).GetType());
        if (instance.listDefenceResult != null)
        {
            foreach (global::GameProtocol.SNDefenseResultResponse.SNDefenceResult item in instance.listDefenceResult)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNDefenseResultResponse Read(global::GameProtocol.SNDefenseResultResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNDefenseResultResponse(), reader);
            switch (num)
            {
                case 1:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.listDefenceResult.Add(Read((global::GameProtocol.SNDefenseResultResponse.SNDefenceResult)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNDefenseResultResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNDirectEventListResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNDirectEventListResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNDirectEventListResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Result, writer);
        if (instance.EventList != null)
        {
            foreach (global::GameProtocol.SNDirectEventListResponse.Event item in instance.EventList)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.LoginComboRewardList != null)
        {
            foreach (global::GameProtocol.SNDirectEventListResponse.LoginComboReward item in instance.LoginComboRewardList)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.ShopDcList != null)
        {
            foreach (global::GameProtocol.SNDirectEventListResponse.ShopDc item in instance.ShopDcList)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNDirectEventListResponse Read(global::GameProtocol.SNDirectEventListResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNDirectEventListResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.Result = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.EventList.Add(Read((global::GameProtocol.SNDirectEventListResponse.Event)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 3:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.LoginComboRewardList.Add(Read((global::GameProtocol.SNDirectEventListResponse.LoginComboReward)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 4:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.ShopDcList.Add(Read((global::GameProtocol.SNDirectEventListResponse.ShopDc)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNDirectEventListResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.PROTOCOL_SN_EDIT_BUILDING_RES instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.PROTOCOL_SN_EDIT_BUILDING_RES)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.PROTOCOL_SN_EDIT_BUILDING_RES), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.m_enCode, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.PROTOCOL_SN_EDIT_BUILDING_RES Read(global::GameProtocol.PROTOCOL_SN_EDIT_BUILDING_RES instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.PROTOCOL_SN_EDIT_BUILDING_RES(), reader);
            switch (num)
            {
                case 1:
                    instance.m_enCode = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.PROTOCOL_SN_EDIT_BUILDING_RES(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNEndBuildBuildingResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNEndBuildBuildingResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNEndBuildBuildingResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Result, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.BuildingFullID, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.BuildingTid, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNEndBuildBuildingResponse Read(global::GameProtocol.SNEndBuildBuildingResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNEndBuildBuildingResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.Result = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.BuildingFullID = reader.ReadInt32();
                    break;
                case 3:
                    instance.BuildingTid = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNEndBuildBuildingResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNEndChangeAIObjectResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNEndChangeAIObjectResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNEndChangeAIObjectResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.RetCode, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.NewUsingItemObjectType, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjectId, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjectType, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.BaseItemObjectId, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.NewObjectId, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.NewObjectType, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNEndChangeAIObjectResponse Read(global::GameProtocol.SNEndChangeAIObjectResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNEndChangeAIObjectResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.RetCode = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.NewUsingItemObjectType = reader.ReadInt32();
                    break;
                case 3:
                    instance.ObjectId = reader.ReadInt32();
                    break;
                case 4:
                    instance.ObjectType = reader.ReadInt32();
                    break;
                case 5:
                    instance.BaseItemObjectId = reader.ReadInt32();
                    break;
                case 6:
                    instance.NewObjectId = reader.ReadInt32();
                    break;
                case 7:
                    instance.NewObjectType = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNEndChangeAIObjectResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SEndFriendResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SEndFriendResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SEndFriendResponse), ((object)instance).GetType());
        if (instance.Work != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(instance.Work, writer);
            Write(instance.Work, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SEndFriendResponse Read(global::GameProtocol.SEndFriendResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SEndFriendResponse(), reader);
            switch (num)
            {
                case 1:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.Work = Read(instance.Work, reader);
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SEndFriendResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNEndHeroSleepResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNEndHeroSleepResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNEndHeroSleepResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ret, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.building_uid, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.building_server_id, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNEndHeroSleepResponse Read(global::GameProtocol.SNEndHeroSleepResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNEndHeroSleepResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.ret = reader.ReadInt32();
                    break;
                case 2:
                    instance.building_uid = reader.ReadInt32();
                    break;
                case 3:
                    instance.building_server_id = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNEndHeroSleepResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RES instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RES)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RES), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.m_enCode, writer);
        if (instance.m_stGetResource != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token2 = ProtoWriter.StartSubItem(instance.m_stGetResource, writer);
            Write(instance.m_stGetResource, writer);
            ProtoWriter.EndSubItem(token2, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RES Read(global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RES instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RES(), reader);
            switch (num)
            {
                case 1:
                    instance.m_enCode = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.m_stGetResource = Read(instance.m_stGetResource, reader);
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RES(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RESULT_RES instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RESULT_RES)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RESULT_RES), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.m_enCode, writer);
        if (instance.m_stListPveAdviceItemData != null)
        {
            foreach (global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RESULT_RES.m_stListPveAdviceItemDataRecord item in instance.m_stListPveAdviceItemData)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.m_stListAcquiredBuildingType != null)
        {
            foreach (global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RESULT_RES.m_stListAcquiredBuildingTypeRecord item in instance.m_stListAcquiredBuildingType)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.m_stListEndPveWarHero != null)
        {
            foreach (global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RESULT_RES.m_stListEndPveWarHeroRecord item in instance.m_stListEndPveWarHero)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.m_stGetChestItemInfo != null)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            SubItemToken token5 = ProtoWriter.StartSubItem(instance.m_stGetChestItemInfo, writer);
            Write(instance.m_stGetChestItemInfo, writer);
            ProtoWriter.EndSubItem(token5, writer);
        }
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.m_iGetWishGachaToken, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.m_iKingdomLevel, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RESULT_RES Read(global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RESULT_RES instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RESULT_RES(), reader);
            switch (num)
            {
                case 1:
                    instance.m_enCode = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.m_stListPveAdviceItemData.Add(Read((global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RESULT_RES.m_stListPveAdviceItemDataRecord)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 3:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.m_stListAcquiredBuildingType.Add(Read((global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RESULT_RES.m_stListAcquiredBuildingTypeRecord)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 4:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.m_stListEndPveWarHero.Add(Read((global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RESULT_RES.m_stListEndPveWarHeroRecord)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 5:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.m_stGetChestItemInfo = Read(instance.m_stGetChestItemInfo, reader);
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 6:
                    instance.m_iGetWishGachaToken = reader.ReadInt32();
                    break;
                case 7:
                    instance.m_iKingdomLevel = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RESULT_RES(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SEndReplayResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SEndReplayResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SEndReplayResponse), ((object)instance).GetType());
        if (instance.Work != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(instance.Work, writer);
            Write(instance.Work, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SEndReplayResponse Read(global::GameProtocol.SEndReplayResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SEndReplayResponse(), reader);
            switch (num)
            {
                case 1:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.Work = Read(instance.Work, reader);
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SEndReplayResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNUnknownErrorCodeCheckResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNUnknownErrorCodeCheckResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNUnknownErrorCodeCheckResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Result, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNUnknownErrorCodeCheckResponse Read(global::GameProtocol.SNUnknownErrorCodeCheckResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNUnknownErrorCodeCheckResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.Result = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNUnknownErrorCodeCheckResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNEndUpgradeBuildingResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNEndUpgradeBuildingResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNEndUpgradeBuildingResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Result, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.BuildingFullID, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.BuildingTid, writer);
        if (instance.ArmyCampFullID != null)
        {
            foreach (global::GameProtocol.SNEndUpgradeBuildingResponse.ArmyCampFullIDRecord item in instance.ArmyCampFullID)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.InvenItemFullId != null)
        {
            foreach (global::GameProtocol.SNEndUpgradeBuildingResponse.InvenItemFullIdRecord item in instance.InvenItemFullId)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.ProducingReq != null)
        {
            foreach (global::GameProtocol.SNEndUpgradeBuildingResponse.ProducingReqRecord item in instance.ProducingReq)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNEndUpgradeBuildingResponse Read(global::GameProtocol.SNEndUpgradeBuildingResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNEndUpgradeBuildingResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.Result = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.BuildingFullID = reader.ReadInt32();
                    break;
                case 3:
                    instance.BuildingTid = reader.ReadInt32();
                    break;
                case 4:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.ArmyCampFullID.Add(Read((global::GameProtocol.SNEndUpgradeBuildingResponse.ArmyCampFullIDRecord)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 5:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.InvenItemFullId.Add(Read((global::GameProtocol.SNEndUpgradeBuildingResponse.InvenItemFullIdRecord)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 6:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.ProducingReq.Add(Read((global::GameProtocol.SNEndUpgradeBuildingResponse.ProducingReqRecord)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNEndUpgradeBuildingResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNEndUpgradeGachaItemResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNEndUpgradeGachaItemResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNEndUpgradeGachaItemResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.eRes, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.building_item_serial, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.continent, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.item_id, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.isFinish, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.next_item_id, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNEndUpgradeGachaItemResponse Read(global::GameProtocol.SNEndUpgradeGachaItemResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNEndUpgradeGachaItemResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.eRes = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.building_item_serial = reader.ReadInt32();
                    break;
                case 3:
                    instance.continent = reader.ReadInt32();
                    break;
                case 4:
                    instance.item_id = reader.ReadInt32();
                    break;
                case 5:
                    instance.isFinish = reader.ReadBoolean();
                    break;
                case 6:
                    instance.next_item_id = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNEndUpgradeGachaItemResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SEndWarResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SEndWarResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SEndWarResponse), ((object)instance).GetType());
        if (instance.Work != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(instance.Work, writer);
            Write(instance.Work, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SEndWarResponse Read(global::GameProtocol.SEndWarResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SEndWarResponse(), reader);
            switch (num)
            {
                case 1:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.Work = Read(instance.Work, reader);
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SEndWarResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNEndWithdrawResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNEndWithdrawResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNEndWithdrawResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.eRes, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.eUnitID, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.eContinent, writer);
        if (instance.eGachaItemInfo != null)
        {
            foreach (global::GameProtocol.SNEndWithdrawResponse.eGachaItemInfoRecord item in instance.eGachaItemInfo)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.eTargetBuildingID, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNEndWithdrawResponse Read(global::GameProtocol.SNEndWithdrawResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNEndWithdrawResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.eRes = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.eUnitID = reader.ReadInt32();
                    break;
                case 3:
                    instance.eContinent = reader.ReadInt32();
                    break;
                case 4:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.eGachaItemInfo.Add(Read((global::GameProtocol.SNEndWithdrawResponse.eGachaItemInfoRecord)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 5:
                    instance.eTargetBuildingID = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNEndWithdrawResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNEnemyStateResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNEnemyStateResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNEnemyStateResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.ret, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.maxSize, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.unitTypeCount, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.maxGold, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.maxWood, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.maxGoldCastle, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.maxWoodCastle, writer);
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.lootUpRate, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNEnemyStateResponse Read(global::GameProtocol.SNEnemyStateResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNEnemyStateResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.ret = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.maxSize = reader.ReadInt32();
                    break;
                case 3:
                    instance.unitTypeCount = reader.ReadInt32();
                    break;
                case 4:
                    instance.maxGold = reader.ReadInt32();
                    break;
                case 5:
                    instance.maxWood = reader.ReadInt32();
                    break;
                case 6:
                    instance.maxGoldCastle = reader.ReadInt32();
                    break;
                case 7:
                    instance.maxWoodCastle = reader.ReadInt32();
                    break;
                case 8:
                    instance.lootUpRate = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNEnemyStateResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNEnvObjectCheckResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNEnvObjectCheckResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNEnvObjectCheckResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ret, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNEnvObjectCheckResponse Read(global::GameProtocol.SNEnvObjectCheckResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNEnvObjectCheckResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.ret = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNEnvObjectCheckResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNEnvObjectRemoveCompleteResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNEnvObjectRemoveCompleteResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNEnvObjectRemoveCompleteResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ret, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.shield_time, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.building_uid, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.building_server_id, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.resource_type, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.reward_amount, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNEnvObjectRemoveCompleteResponse Read(global::GameProtocol.SNEnvObjectRemoveCompleteResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNEnvObjectRemoveCompleteResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.ret = reader.ReadInt32();
                    break;
                case 2:
                    instance.shield_time = reader.ReadInt32();
                    break;
                case 3:
                    instance.building_uid = reader.ReadInt32();
                    break;
                case 4:
                    instance.building_server_id = reader.ReadInt32();
                    break;
                case 5:
                    instance.resource_type = reader.ReadInt32();
                    break;
                case 6:
                    instance.reward_amount = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNEnvObjectRemoveCompleteResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNEnvObjectRemoveResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNEnvObjectRemoveResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNEnvObjectRemoveResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ret, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.building_uid, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.building_server_id, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNEnvObjectRemoveResponse Read(global::GameProtocol.SNEnvObjectRemoveResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNEnvObjectRemoveResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.ret = reader.ReadInt32();
                    break;
                case 2:
                    instance.building_uid = reader.ReadInt32();
                    break;
                case 3:
                    instance.building_server_id = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNEnvObjectRemoveResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNResetPingPongTimeResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNResetPingPongTimeResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNResetPingPongTimeResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Result, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNResetPingPongTimeResponse Read(global::GameProtocol.SNResetPingPongTimeResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNResetPingPongTimeResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.Result = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNResetPingPongTimeResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNEventEndServerSend instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNEventEndServerSend)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNEventEndServerSend), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.EventId, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNEventEndServerSend Read(global::GameProtocol.SNEventEndServerSend instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNEventEndServerSend(), reader);
            switch (num)
            {
                case 1:
                    instance.EventId = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNEventEndServerSend(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNEventStartServerSend instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNEventStartServerSend)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNEventStartServerSend), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.EventId, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNEventStartServerSend Read(global::GameProtocol.SNEventStartServerSend instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNEventStartServerSend(), reader);
            switch (num)
            {
                case 1:
                    instance.EventId = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNEventStartServerSend(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNForceLogoutServerSend instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNForceLogoutServerSend)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNForceLogoutServerSend), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UserOut, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNForceLogoutServerSend Read(global::GameProtocol.SNForceLogoutServerSend instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNForceLogoutServerSend(), reader);
            switch (num)
            {
                case 1:
                    instance.UserOut = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNForceLogoutServerSend(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.PROTOCOL_SN_GACHA_ITEM_LIST_SERVER_SEND instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.PROTOCOL_SN_GACHA_ITEM_LIST_SERVER_SEND)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.PROTOCOL_SN_GACHA_ITEM_LIST_SERVER_SEND), ((object)instance).GetType());
        if (instance.m_stListGachaItem != null)
        {
            foreach (global::GameProtocol.PROTOCOL_SN_GACHA_ITEM_LIST_SERVER_SEND.m_stListGachaItemRecord item in instance.m_stListGachaItem)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.PROTOCOL_SN_GACHA_ITEM_LIST_SERVER_SEND Read(global::GameProtocol.PROTOCOL_SN_GACHA_ITEM_LIST_SERVER_SEND instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.PROTOCOL_SN_GACHA_ITEM_LIST_SERVER_SEND(), reader);
            switch (num)
            {
                case 1:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.m_stListGachaItem.Add(Read((global::GameProtocol.PROTOCOL_SN_GACHA_ITEM_LIST_SERVER_SEND.m_stListGachaItemRecord)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.PROTOCOL_SN_GACHA_ITEM_LIST_SERVER_SEND(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNGachaItemUpExpResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNGachaItemUpExpResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNGachaItemUpExpResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Result, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.FullID, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.OldObjType, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.NewObjType, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNGachaItemUpExpResponse Read(global::GameProtocol.SNGachaItemUpExpResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGachaItemUpExpResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.Result = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.FullID = reader.ReadInt32();
                    break;
                case 3:
                    instance.OldObjType = reader.ReadInt32();
                    break;
                case 4:
                    instance.NewObjType = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGachaItemUpExpResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNGetChatRoomIdServerSend instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNGetChatRoomIdServerSend)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNGetChatRoomIdServerSend), ((object)instance).GetType());
        if (instance.RoomId != null)
        {
            foreach (System.Int32 item in instance.RoomId)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(item, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNGetChatRoomIdServerSend Read(global::GameProtocol.SNGetChatRoomIdServerSend instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGetChatRoomIdServerSend(), reader);
            switch (num)
            {
                case 1:
                    if (reader.WireType == WireType.String)
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader)) instance.RoomId.Add(reader.ReadInt32());
                        ProtoReader.EndSubItem(token, reader);
                    }
                    else
                        instance.RoomId.Add(reader.ReadInt32());
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGetChatRoomIdServerSend(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.PROTOCOL_SN_GET_CLEAR_PVE_MAP_LIST_RES instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.PROTOCOL_SN_GET_CLEAR_PVE_MAP_LIST_RES)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.PROTOCOL_SN_GET_CLEAR_PVE_MAP_LIST_RES), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.m_enCode, writer);
        if (instance.m_stListClearMapInfo != null)
        {
            foreach (global::GameProtocol.__CLEAR_PVE_ATTACK_MAP_DATA__ item in instance.m_stListClearMapInfo)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.PROTOCOL_SN_GET_CLEAR_PVE_MAP_LIST_RES Read(global::GameProtocol.PROTOCOL_SN_GET_CLEAR_PVE_MAP_LIST_RES instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.PROTOCOL_SN_GET_CLEAR_PVE_MAP_LIST_RES(), reader);
            switch (num)
            {
                case 1:
                    instance.m_enCode = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.m_stListClearMapInfo.Add(Read((global::GameProtocol.__CLEAR_PVE_ATTACK_MAP_DATA__)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.PROTOCOL_SN_GET_CLEAR_PVE_MAP_LIST_RES(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNGetFriendsGameInfoResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNGetFriendsGameInfoResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNGetFriendsGameInfoResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Result, writer);
        if (instance.List != null)
        {
            foreach (System.Int32 item in instance.List)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(item, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNGetFriendsGameInfoResponse Read(global::GameProtocol.SNGetFriendsGameInfoResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGetFriendsGameInfoResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.Result = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    if (reader.WireType == WireType.String)
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader)) instance.List.Add(reader.ReadInt32());
                        ProtoReader.EndSubItem(token, reader);
                    }
                    else
                        instance.List.Add(reader.ReadInt32());
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGetFriendsGameInfoResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNGetMyGuildLeagueResonse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNGetMyGuildLeagueResonse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNGetMyGuildLeagueResonse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Result, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.TotalLeageGuildCnt, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.RemainLeagueTime, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.MyLeagueState, writer);
        if (instance.List != null)
        {
            foreach (global::GameProtocol.SNGetMyGuildLeagueResonse.ListRecord item in instance.List)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNGetMyGuildLeagueResonse Read(global::GameProtocol.SNGetMyGuildLeagueResonse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGetMyGuildLeagueResonse(), reader);
            switch (num)
            {
                case 1:
                    instance.Result = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.TotalLeageGuildCnt = reader.ReadInt32();
                    break;
                case 3:
                    instance.RemainLeagueTime = reader.ReadInt32();
                    break;
                case 4:
                    instance.MyLeagueState = reader.ReadInt32();
                    break;
                case 5:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.List.Add(Read((global::GameProtocol.SNGetMyGuildLeagueResonse.ListRecord)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGetMyGuildLeagueResonse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNUnitBuildResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNUnitBuildResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNUnitBuildResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Result, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNUnitBuildResponse Read(global::GameProtocol.SNUnitBuildResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNUnitBuildResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.Result = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNUnitBuildResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNGradeUpGachaItemResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNGradeUpGachaItemResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNGradeUpGachaItemResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.RetCode, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjectGroup, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjectId, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjectType, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.NeedConsumeItemSid, writer);
        if (instance.NewItem != null)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            SubItemToken token6 = ProtoWriter.StartSubItem(instance.NewItem, writer);
            Write(instance.NewItem, writer);
            ProtoWriter.EndSubItem(token6, writer);
        }
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Sid, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNGradeUpGachaItemResponse Read(global::GameProtocol.SNGradeUpGachaItemResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGradeUpGachaItemResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.RetCode = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.ObjectGroup = reader.ReadInt32();
                    break;
                case 3:
                    instance.ObjectId = reader.ReadInt32();
                    break;
                case 4:
                    instance.ObjectType = reader.ReadInt32();
                    break;
                case 5:
                    instance.NeedConsumeItemSid = reader.ReadInt32();
                    break;
                case 6:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.NewItem = Read(instance.NewItem, reader);
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 7:
                    instance.Sid = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGradeUpGachaItemResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNGuildApprovalServerSend instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNGuildApprovalServerSend)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNGuildApprovalServerSend), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.__ndbc1b4c900ffe48d575b5da5, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.nGuildUniqueKey, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__n084fed08b978af4d7d196a74, writer);
        if (instance.sGuildName != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(instance.sGuildName, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNGuildApprovalServerSend Read(global::GameProtocol.SNGuildApprovalServerSend instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildApprovalServerSend(), reader);
            switch (num)
            {
                case 1:
                    instance.__ndbc1b4c900ffe48d575b5da5 = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.nGuildUniqueKey = reader.ReadInt32();
                    break;
                case 3:
                    instance.__n084fed08b978af4d7d196a74 = reader.ReadInt32();
                    break;
                case 4:
                    instance.sGuildName = reader.ReadString();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildApprovalServerSend(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNGuildCreateResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNGuildCreateResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNGuildCreateResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Result, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.GuildID, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.CurrMembers, writer);
        if (instance.GuildName != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(instance.GuildName, writer);
        }
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.RemainGold, writer);
        if (instance.GuildMembers != null)
        {
            foreach (global::GameProtocol.SNGuildCreateResponse.GuildMembersRecord item in instance.GuildMembers)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNGuildCreateResponse Read(global::GameProtocol.SNGuildCreateResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildCreateResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.Result = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.GuildID = reader.ReadInt32();
                    break;
                case 3:
                    instance.CurrMembers = reader.ReadInt32();
                    break;
                case 4:
                    instance.GuildName = reader.ReadString();
                    break;
                case 5:
                    instance.RemainGold = reader.ReadInt32();
                    break;
                case 6:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.GuildMembers.Add(Read((global::GameProtocol.SNGuildCreateResponse.GuildMembersRecord)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildCreateResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNGuildDelegateAuthorityResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNGuildDelegateAuthorityResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNGuildDelegateAuthorityResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.__ndbc1b4c900ffe48d575b5da5, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNGuildDelegateAuthorityResponse Read(global::GameProtocol.SNGuildDelegateAuthorityResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildDelegateAuthorityResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.__ndbc1b4c900ffe48d575b5da5 = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildDelegateAuthorityResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNGuildGrantAuthorityResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNGuildGrantAuthorityResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNGuildGrantAuthorityResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.__ndbc1b4c900ffe48d575b5da5, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNGuildGrantAuthorityResponse Read(global::GameProtocol.SNGuildGrantAuthorityResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildGrantAuthorityResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.__ndbc1b4c900ffe48d575b5da5 = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildGrantAuthorityResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNGuildInviteAcceptServerSendResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNGuildInviteAcceptServerSendResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNGuildInviteAcceptServerSendResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.__ndbc1b4c900ffe48d575b5da5, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.nGuildUniqueKey, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__n084fed08b978af4d7d196a74, writer);
        if (instance.sGuildName != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(instance.sGuildName, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNGuildInviteAcceptServerSendResponse Read(global::GameProtocol.SNGuildInviteAcceptServerSendResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildInviteAcceptServerSendResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.__ndbc1b4c900ffe48d575b5da5 = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.nGuildUniqueKey = reader.ReadInt32();
                    break;
                case 3:
                    instance.__n084fed08b978af4d7d196a74 = reader.ReadInt32();
                    break;
                case 4:
                    instance.sGuildName = reader.ReadString();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildInviteAcceptServerSendResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNGuildInviteResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNGuildInviteResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNGuildInviteResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Result, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNGuildInviteResponse Read(global::GameProtocol.SNGuildInviteResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildInviteResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.Result = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildInviteResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNGuildJoinResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNGuildJoinResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNGuildJoinResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Result, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.GuildID, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.CurrMembers, writer);
        if (instance.GuildName != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(instance.GuildName, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNGuildJoinResponse Read(global::GameProtocol.SNGuildJoinResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildJoinResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.Result = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.GuildID = reader.ReadInt32();
                    break;
                case 3:
                    instance.CurrMembers = reader.ReadInt32();
                    break;
                case 4:
                    instance.GuildName = reader.ReadString();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildJoinResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNGuildKickMemberResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNGuildKickMemberResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNGuildKickMemberResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Result, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNGuildKickMemberResponse Read(global::GameProtocol.SNGuildKickMemberResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildKickMemberResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.Result = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildKickMemberResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNGuildLeaveResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNGuildLeaveResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNGuildLeaveResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Result, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNGuildLeaveResponse Read(global::GameProtocol.SNGuildLeaveResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildLeaveResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.Result = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildLeaveResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNGuildManagementResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNGuildManagementResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNGuildManagementResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.__ndbc1b4c900ffe48d575b5da5, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.guildId, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__n67586e98fad27da0b9968bc0, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__n084fed08b978af4d7d196a74, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__ne52d9c508c502347344d8c07, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__ne77b9a9ae9e30b0dbdb6f510, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNGuildManagementResponse Read(global::GameProtocol.SNGuildManagementResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildManagementResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.__ndbc1b4c900ffe48d575b5da5 = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.guildId = reader.ReadInt32();
                    break;
                case 3:
                    instance.__n67586e98fad27da0b9968bc0 = reader.ReadInt32();
                    break;
                case 4:
                    instance.__n084fed08b978af4d7d196a74 = reader.ReadInt32();
                    break;
                case 5:
                    instance.__ne52d9c508c502347344d8c07 = reader.ReadInt32();
                    break;
                case 6:
                    instance.__ne77b9a9ae9e30b0dbdb6f510 = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildManagementResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNGuildMemberListResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNGuildMemberListResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNGuildMemberListResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Result, writer);
        if (instance.GuildInfo != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token2 = ProtoWriter.StartSubItem(instance.GuildInfo, writer);
            Write(instance.GuildInfo, writer);
            ProtoWriter.EndSubItem(token2, writer);
        }
        if (instance.GuildMembers != null)
        {
            foreach (global::GameProtocol.SNGuildMemberListResponse.Member item in instance.GuildMembers)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNGuildMemberListResponse Read(global::GameProtocol.SNGuildMemberListResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildMemberListResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.Result = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.GuildInfo = Read(instance.GuildInfo, reader);
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 3:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.GuildMembers.Add(Read((global::GameProtocol.SNGuildMemberListResponse.Member)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildMemberListResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNGuildMessageListServerSend instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNGuildMessageListServerSend)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNGuildMessageListServerSend), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Ret, writer);
        if (instance.List != null)
        {
            foreach (global::GameProtocol.SNGuildMessageListServerSend.SNGuildMessage item in instance.List)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNGuildMessageListServerSend Read(global::GameProtocol.SNGuildMessageListServerSend instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildMessageListServerSend(), reader);
            switch (num)
            {
                case 1:
                    instance.Ret = reader.ReadInt32();
                    break;
                case 2:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.List.Add(Read((global::GameProtocol.SNGuildMessageListServerSend.SNGuildMessage)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildMessageListServerSend(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNGuildRandomListResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNGuildRandomListResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNGuildRandomListResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Result, writer);
        if (instance.Guilds != null)
        {
            foreach (global::GameProtocol.SNGuildRandomListResponse.GuildsRecord item in instance.Guilds)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNGuildRandomListResponse Read(global::GameProtocol.SNGuildRandomListResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildRandomListResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.Result = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.Guilds.Add(Read((global::GameProtocol.SNGuildRandomListResponse.GuildsRecord)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildRandomListResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNGuildRankingListResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNGuildRankingListResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNGuildRankingListResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.__ndbc1b4c900ffe48d575b5da5, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.remainTime, writer);
        if (instance.guildRankInfos != null)
        {
            foreach (global::GameProtocol.__n662bb6846ad57116d123d130 item in instance.guildRankInfos)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNGuildRankingListResponse Read(global::GameProtocol.SNGuildRankingListResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildRankingListResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.__ndbc1b4c900ffe48d575b5da5 = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.remainTime = reader.ReadInt32();
                    break;
                case 3:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.guildRankInfos.Add(Read((global::GameProtocol.__n662bb6846ad57116d123d130)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildRankingListResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNGuildReceiveTroopServerSend instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNGuildReceiveTroopServerSend)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNGuildReceiveTroopServerSend), ((object)instance).GetType());
        if (instance.__ndbc1b4c900ffe48d575b5da5 != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(instance.__ndbc1b4c900ffe48d575b5da5, writer);
            Write(instance.__ndbc1b4c900ffe48d575b5da5, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNGuildReceiveTroopServerSend Read(global::GameProtocol.SNGuildReceiveTroopServerSend instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildReceiveTroopServerSend(), reader);
            switch (num)
            {
                case 1:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.__ndbc1b4c900ffe48d575b5da5 = Read(instance.__ndbc1b4c900ffe48d575b5da5, reader);
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildReceiveTroopServerSend(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNGuildSearchListResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNGuildSearchListResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNGuildSearchListResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Result, writer);
        if (instance.Guilds != null)
        {
            foreach (global::GameProtocol.SNGuildSearchListResponse.GuildsRecord item in instance.Guilds)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNGuildSearchListResponse Read(global::GameProtocol.SNGuildSearchListResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildSearchListResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.Result = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.Guilds.Add(Read((global::GameProtocol.SNGuildSearchListResponse.GuildsRecord)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildSearchListResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNGuildSendTroopResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNGuildSendTroopResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNGuildSendTroopResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.__ndbc1b4c900ffe48d575b5da5, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__ne52d9c508c502347344d8c07, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__ne77b9a9ae9e30b0dbdb6f510, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__n67586e98fad27da0b9968bc0, writer);
        if (instance.silos != null)
        {
            foreach (global::GameProtocol.SilosCheck.SilosInfo item in instance.silos)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNGuildSendTroopResponse Read(global::GameProtocol.SNGuildSendTroopResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildSendTroopResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.__ndbc1b4c900ffe48d575b5da5 = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.__ne52d9c508c502347344d8c07 = reader.ReadInt32();
                    break;
                case 3:
                    instance.__ne77b9a9ae9e30b0dbdb6f510 = reader.ReadInt32();
                    break;
                case 4:
                    instance.__n67586e98fad27da0b9968bc0 = reader.ReadInt32();
                    break;
                case 5:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.silos.Add(Read((global::GameProtocol.SilosCheck.SilosInfo)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildSendTroopResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNGuildSendTroopServerSend instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNGuildSendTroopServerSend)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNGuildSendTroopServerSend), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__ndbc1b4c900ffe48d575b5da5, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__ne77b9a9ae9e30b0dbdb6f510, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.nSender, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNGuildSendTroopServerSend Read(global::GameProtocol.SNGuildSendTroopServerSend instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildSendTroopServerSend(), reader);
            switch (num)
            {
                case 1:
                    instance.__ndbc1b4c900ffe48d575b5da5 = reader.ReadInt32();
                    break;
                case 2:
                    instance.__ne77b9a9ae9e30b0dbdb6f510 = reader.ReadInt32();
                    break;
                case 3:
                    instance.nSender = reader.ReadUInt64();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildSendTroopServerSend(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNGuildSimpleInfoResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNGuildSimpleInfoResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNGuildSimpleInfoResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.__ndbc1b4c900ffe48d575b5da5, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.nGuildUniqueKey, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__n084fed08b978af4d7d196a74, writer);
        if (instance.sGuildName != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(instance.sGuildName, writer);
        }
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__ne52d9c508c502347344d8c07, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNGuildSimpleInfoResponse Read(global::GameProtocol.SNGuildSimpleInfoResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildSimpleInfoResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.__ndbc1b4c900ffe48d575b5da5 = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.nGuildUniqueKey = reader.ReadInt32();
                    break;
                case 3:
                    instance.__n084fed08b978af4d7d196a74 = reader.ReadInt32();
                    break;
                case 4:
                    instance.sGuildName = reader.ReadString();
                    break;
                case 5:
                    instance.__ne52d9c508c502347344d8c07 = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildSimpleInfoResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNEndUnitBuildResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNEndUnitBuildResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNEndUnitBuildResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Result, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNEndUnitBuildResponse Read(global::GameProtocol.SNEndUnitBuildResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNEndUnitBuildResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.Result = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNEndUnitBuildResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNSNImmediatelyAllHeroSleepResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNSNImmediatelyAllHeroSleepResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNSNImmediatelyAllHeroSleepResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Result, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Cash, writer);
        if (instance.IsoID != null)
        {
            foreach (System.Int32 item in instance.IsoID)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(item, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNSNImmediatelyAllHeroSleepResponse Read(global::GameProtocol.SNSNImmediatelyAllHeroSleepResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNSNImmediatelyAllHeroSleepResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.Result = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.Cash = reader.ReadInt32();
                    break;
                case 3:
                    if (reader.WireType == WireType.String)
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader)) instance.IsoID.Add(reader.ReadInt32());
                        ProtoReader.EndSubItem(token, reader);
                    }
                    else
                        instance.IsoID.Add(reader.ReadInt32());
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNSNImmediatelyAllHeroSleepResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNGuildVisitPlayerResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNGuildVisitPlayerResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNGuildVisitPlayerResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.__ndbc1b4c900ffe48d575b5da5, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNGuildVisitPlayerResponse Read(global::GameProtocol.SNGuildVisitPlayerResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildVisitPlayerResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.__ndbc1b4c900ffe48d575b5da5 = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildVisitPlayerResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNHeroBuffSkillClearResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNHeroBuffSkillClearResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNHeroBuffSkillClearResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ret, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.hero_gacha_item_uid, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNHeroBuffSkillClearResponse Read(global::GameProtocol.SNHeroBuffSkillClearResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNHeroBuffSkillClearResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.ret = reader.ReadInt32();
                    break;
                case 2:
                    instance.hero_gacha_item_uid = reader.ReadUInt64();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNHeroBuffSkillClearResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNHeroBuffSkillEnchantResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNHeroBuffSkillEnchantResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNHeroBuffSkillEnchantResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ret, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.resource, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.eat_item_uid, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.is_new_eat_item, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.eat_gacha_item_uid, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.food_gacha_item_uid, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.after_gacha_item_uid, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNHeroBuffSkillEnchantResponse Read(global::GameProtocol.SNHeroBuffSkillEnchantResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNHeroBuffSkillEnchantResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.ret = reader.ReadInt32();
                    break;
                case 2:
                    instance.resource = reader.ReadInt32();
                    break;
                case 3:
                    instance.eat_item_uid = reader.ReadInt32();
                    break;
                case 4:
                    instance.is_new_eat_item = reader.ReadBoolean();
                    break;
                case 5:
                    instance.eat_gacha_item_uid = reader.ReadInt32();
                    break;
                case 6:
                    instance.food_gacha_item_uid = reader.ReadInt32();
                    break;
                case 7:
                    instance.after_gacha_item_uid = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNHeroBuffSkillEnchantResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNHeroBuffSkillEquipResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNHeroBuffSkillEquipResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNHeroBuffSkillEquipResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ret, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.hero_gacha_item_uid, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.recent_buff_skill_uid, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.buff_skill_uid, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.new_buff_skill_uid, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNHeroBuffSkillEquipResponse Read(global::GameProtocol.SNHeroBuffSkillEquipResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNHeroBuffSkillEquipResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.ret = reader.ReadInt32();
                    break;
                case 2:
                    instance.hero_gacha_item_uid = reader.ReadUInt64();
                    break;
                case 3:
                    instance.recent_buff_skill_uid = reader.ReadUInt64();
                    break;
                case 4:
                    instance.buff_skill_uid = reader.ReadUInt64();
                    break;
                case 5:
                    instance.new_buff_skill_uid = reader.ReadBoolean();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNHeroBuffSkillEquipResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNHeroListResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNHeroListResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNHeroListResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Result, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNHeroListResponse Read(global::GameProtocol.SNHeroListResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNHeroListResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.Result = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNHeroListResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNServiceInGameNoticeServerSend instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNServiceInGameNoticeServerSend)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNServiceInGameNoticeServerSend), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Channel, writer);
        if (instance.Notice != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(instance.Notice, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNServiceInGameNoticeServerSend Read(global::GameProtocol.SNServiceInGameNoticeServerSend instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNServiceInGameNoticeServerSend(), reader);
            switch (num)
            {
                case 1:
                    instance.Channel = reader.ReadInt32();
                    break;
                case 2:
                    instance.Notice = reader.ReadString();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNServiceInGameNoticeServerSend(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNImmediatelyBuildBuildingResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNImmediatelyBuildBuildingResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNImmediatelyBuildBuildingResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.ret, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.buildingID, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.worldID, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.isBuilt, writer);
        if (instance.respawnCampList != null)
        {
            foreach (global::GameProtocol.ObjectRespawnAction item in instance.respawnCampList)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.temporaryIAPItemList != null)
        {
            foreach (global::GameProtocol.UseTimeItemData item in instance.temporaryIAPItemList)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.updateUnitCount != null)
        {
            foreach (global::GameProtocol.ObjProductItemData item in instance.updateUnitCount)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNImmediatelyBuildBuildingResponse Read(global::GameProtocol.SNImmediatelyBuildBuildingResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNImmediatelyBuildBuildingResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.ret = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.buildingID = reader.ReadUInt64();
                    break;
                case 3:
                    instance.worldID = reader.ReadInt32();
                    break;
                case 4:
                    instance.isBuilt = reader.ReadBoolean();
                    break;
                case 5:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.respawnCampList.Add(Read((global::GameProtocol.ObjectRespawnAction)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 6:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.temporaryIAPItemList.Add(Read((global::GameProtocol.UseTimeItemData)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 7:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.updateUnitCount.Add(Read((global::GameProtocol.ObjProductItemData)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNImmediatelyBuildBuildingResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNImmediatelyChangeAIObjectResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNImmediatelyChangeAIObjectResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNImmediatelyChangeAIObjectResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.RetCode, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.MyDiamond, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UsingItemSid, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjectId, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjectType, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.BaseItemObjectId, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.NewObjectId, writer);
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.NewObjectType, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNImmediatelyChangeAIObjectResponse Read(global::GameProtocol.SNImmediatelyChangeAIObjectResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNImmediatelyChangeAIObjectResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.RetCode = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.MyDiamond = reader.ReadInt32();
                    break;
                case 3:
                    instance.UsingItemSid = reader.ReadInt32();
                    break;
                case 4:
                    instance.ObjectId = reader.ReadInt32();
                    break;
                case 5:
                    instance.ObjectType = reader.ReadInt32();
                    break;
                case 6:
                    instance.BaseItemObjectId = reader.ReadInt32();
                    break;
                case 7:
                    instance.NewObjectId = reader.ReadInt32();
                    break;
                case 8:
                    instance.NewObjectType = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNImmediatelyChangeAIObjectResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNImmediatelyHeroSleepResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNImmediatelyHeroSleepResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNImmediatelyHeroSleepResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ret, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.building_uid, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.building_server_id, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNImmediatelyHeroSleepResponse Read(global::GameProtocol.SNImmediatelyHeroSleepResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNImmediatelyHeroSleepResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.ret = reader.ReadInt32();
                    break;
                case 2:
                    instance.building_uid = reader.ReadInt32();
                    break;
                case 3:
                    instance.building_server_id = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNImmediatelyHeroSleepResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNImmediatelyUpgradeGachaItemResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNImmediatelyUpgradeGachaItemResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNImmediatelyUpgradeGachaItemResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.eRes, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.building_item_serial, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.continent, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.item_id, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.isCompletelyUpgradeFinish, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.next_item_id, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.itemChangedBuildingID, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNImmediatelyUpgradeGachaItemResponse Read(global::GameProtocol.SNImmediatelyUpgradeGachaItemResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNImmediatelyUpgradeGachaItemResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.eRes = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.building_item_serial = reader.ReadInt32();
                    break;
                case 3:
                    instance.continent = reader.ReadInt32();
                    break;
                case 4:
                    instance.item_id = reader.ReadInt32();
                    break;
                case 5:
                    instance.isCompletelyUpgradeFinish = reader.ReadBoolean();
                    break;
                case 6:
                    instance.next_item_id = reader.ReadInt32();
                    break;
                case 7:
                    instance.itemChangedBuildingID = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNImmediatelyUpgradeGachaItemResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNInviteFriendResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNInviteFriendResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNInviteFriendResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Result, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.InviteCnt, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNInviteFriendResponse Read(global::GameProtocol.SNInviteFriendResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNInviteFriendResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.Result = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.InviteCnt = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNInviteFriendResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNLevelupNoticeServerSend instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNLevelupNoticeServerSend)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNLevelupNoticeServerSend), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.TableID, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.MailType, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.EventType, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.EventRewardType, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.MailID, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNLevelupNoticeServerSend Read(global::GameProtocol.SNLevelupNoticeServerSend instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNLevelupNoticeServerSend(), reader);
            switch (num)
            {
                case 1:
                    instance.TableID = reader.ReadInt32();
                    break;
                case 2:
                    instance.MailType = reader.ReadInt32();
                    break;
                case 3:
                    instance.EventType = reader.ReadInt32();
                    break;
                case 4:
                    instance.EventRewardType = reader.ReadInt32();
                    break;
                case 5:
                    instance.MailID = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNLevelupNoticeServerSend(), reader);
        return instance;
    }

    private static void WriteChildRecord(global::GameMessages.PlayerProfile2 instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameMessages.PlayerProfile2)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameMessages.PlayerProfile2), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.PlayerId, writer);
        if (instance.PlayerName != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(instance.PlayerName, writer);
        }
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Level, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Exp, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Gold, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Diamond, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.VipLevel, writer);
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Power, writer);
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Stamina, writer);
        if (instance.Heroes != null)
        {
            foreach (global::GameMessages.PlayerProfile2.HeroData item in instance.Heroes)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.Items != null)
        {
            foreach (global::GameMessages.Attributes item in instance.Items)
            {
                ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.Hand != null)
        {
            foreach (global::GameMessages.PlayerProfile item in instance.Hand)
            {
                ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.Deck != null)
        {
            foreach (global::GameMessages.PlayerProfile item in instance.Deck)
            {
                ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Score, writer);
        if (instance.Token != null)
        {
            ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
            ProtoWriter.WriteString(instance.Token, writer);
        }
        ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Rank, writer);
        ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Wins, writer);
        ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.IsOnline, writer);
        ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.LastLoginTime, writer);
        if (instance.Buffs != null)
        {
            foreach (global::GameMessages.StatusRecord item in instance.Buffs)
            {
                ProtoWriter.WriteFieldHeader(20, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.Bench != null)
        {
            foreach (global::GameMessages.PlayerProfile item in instance.Bench)
            {
                ProtoWriter.WriteFieldHeader(21, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.WriteFieldHeader(22, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.IsVerified, writer);
        if (instance.Missions != null)
        {
            foreach (global::GameMessages.PlayerProfile2.MissionData item in instance.Missions)
            {
                ProtoWriter.WriteFieldHeader(23, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.Units != null)
        {
            foreach (global::GameMessages.PlayerStats item in instance.Units)
            {
                ProtoWriter.WriteFieldHeader(24, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.Squads != null)
        {
            foreach (global::GameMessages.PlayerStats item in instance.Squads)
            {
                ProtoWriter.WriteFieldHeader(25, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.Reserves != null)
        {
            foreach (global::GameMessages.PlayerStats item in instance.Reserves)
            {
                ProtoWriter.WriteFieldHeader(26, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.WriteFieldHeader(27, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Mana, writer);
        ProtoWriter.WriteFieldHeader(28, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.MaxMana, writer);
        if (instance.Achievements != null)
        {
            foreach (global::GameMessages.PlayerProfile2.AchievementData item in instance.Achievements)
            {
                ProtoWriter.WriteFieldHeader(29, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameMessages.PlayerProfile2 ReadChildRecord(global::GameMessages.PlayerProfile2 instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameMessages.PlayerProfile2(), reader);
            switch (num)
            {
                case 1:
                    instance.PlayerId = reader.ReadUInt64();
                    break;
                case 2:
                    instance.PlayerName = reader.ReadString();
                    break;
                case 3:
                    instance.Level = reader.ReadInt32();
                    break;
                case 4:
                    instance.Exp = reader.ReadInt32();
                    break;
                case 5:
                    instance.Gold = reader.ReadInt32();
                    break;
                case 6:
                    instance.Diamond = reader.ReadInt32();
                    break;
                case 7:
                    instance.VipLevel = reader.ReadInt32();
                    break;
                case 8:
                    instance.Power = reader.ReadInt32();
                    break;
                case 9:
                    instance.Stamina = reader.ReadInt32();
                    break;
                case 10:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.Heroes.Add(Read((global::GameMessages.PlayerProfile2.HeroData)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 11:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.Items.Add(Read((global::GameMessages.Attributes)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 12:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.Hand.Add(Read((global::GameMessages.PlayerProfile)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 13:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.Deck.Add(Read((global::GameMessages.PlayerProfile)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 14:
                    instance.Score = reader.ReadInt32();
                    break;
                case 15:
                    instance.Token = reader.ReadString();
                    break;
                case 16:
                    instance.Rank = reader.ReadInt32();
                    break;
                case 17:
                    instance.Wins = reader.ReadInt32();
                    break;
                case 18:
                    instance.IsOnline = reader.ReadBoolean();
                    break;
                case 19:
                    instance.LastLoginTime = reader.ReadInt32();
                    break;
                case 20:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.Buffs.Add(Read((global::GameMessages.StatusRecord)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 21:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.Bench.Add(Read((global::GameMessages.PlayerProfile)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 22:
                    instance.IsVerified = reader.ReadBoolean();
                    break;
                case 23:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.Missions.Add(Read((global::GameMessages.PlayerProfile2.MissionData)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 24:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.Units.Add(Read((global::GameMessages.PlayerStats)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 25:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.Squads.Add(Read((global::GameMessages.PlayerStats)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 26:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.Reserves.Add(Read((global::GameMessages.PlayerStats)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 27:
                    instance.Mana = reader.ReadInt32();
                    break;
                case 28:
                    instance.MaxMana = reader.ReadInt32();
                    break;
                case 29:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.Achievements.Add(Read((global::GameMessages.PlayerProfile2.AchievementData)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameMessages.PlayerProfile2(), reader);
        return instance;
    }

    private static void Write(global::GameMessages.PlayerProfile2.HeroData instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameMessages.PlayerProfile2.HeroData)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameMessages.PlayerProfile2.HeroData), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Slot, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Grade, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(instance.Serial, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Attack, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Defense, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Speed, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.MaxHealth, writer);
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.CritRate, writer);
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.DodgeRate, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameMessages.PlayerProfile2.HeroData Read(global::GameMessages.PlayerProfile2.HeroData instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameMessages.PlayerProfile2.HeroData(), reader);
            switch (num)
            {
                case 1:
                    instance.Slot = reader.ReadInt32();
                    break;
                case 2:
                    instance.Grade = reader.ReadInt32();
                    break;
                case 3:
                    instance.Serial = reader.ReadUInt32();
                    break;
                case 4:
                    instance.Attack = reader.ReadInt32();
                    break;
                case 5:
                    instance.Defense = reader.ReadInt32();
                    break;
                case 6:
                    instance.Speed = reader.ReadInt32();
                    break;
                case 7:
                    instance.MaxHealth = reader.ReadInt32();
                    break;
                case 8:
                    instance.CritRate = reader.ReadInt32();
                    break;
                case 9:
                    instance.DodgeRate = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameMessages.PlayerProfile2.HeroData(), reader);
        return instance;
    }

    private static void Write(global::GameMessages.PlayerProfile2.MissionData instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameMessages.PlayerProfile2.MissionData)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameMessages.PlayerProfile2.MissionData), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.MissionId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Progress, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameMessages.PlayerProfile2.MissionData Read(global::GameMessages.PlayerProfile2.MissionData instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameMessages.PlayerProfile2.MissionData(), reader);
            switch (num)
            {
                case 1:
                    instance.MissionId = reader.ReadInt32();
                    break;
                case 2:
                    instance.Progress = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameMessages.PlayerProfile2.MissionData(), reader);
        return instance;
    }

    private static void Write(global::GameMessages.PlayerProfile2.AchievementData instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameMessages.PlayerProfile2.AchievementData)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameMessages.PlayerProfile2.AchievementData), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.AchievementId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Stage, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Reward, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameMessages.PlayerProfile2.AchievementData Read(global::GameMessages.PlayerProfile2.AchievementData instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameMessages.PlayerProfile2.AchievementData(), reader);
            switch (num)
            {
                case 1:
                    instance.AchievementId = reader.ReadInt32();
                    break;
                case 2:
                    instance.Stage = reader.ReadInt32();
                    break;
                case 3:
                    instance.Reward = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameMessages.PlayerProfile2.AchievementData(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNPacketLoadReplayResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNPacketLoadReplayResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNPacketLoadReplayResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.errorCode, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.isAttack, writer);
        if (instance.m_ReplayData != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            SubItemToken token3 = ProtoWriter.StartSubItem(instance.m_ReplayData, writer);
            Write(instance.m_ReplayData, writer);
            ProtoWriter.EndSubItem(token3, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNPacketLoadReplayResponse Read(global::GameProtocol.SNPacketLoadReplayResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNPacketLoadReplayResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.errorCode = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.isAttack = reader.ReadBoolean();
                    break;
                case 3:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.m_ReplayData = Read(instance.m_ReplayData, reader);
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNPacketLoadReplayResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNMailBoxListResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNMailBoxListResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNMailBoxListResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.__ndbc1b4c900ffe48d575b5da5, writer);
        if (instance.mailInfos != null)
        {
            foreach (global::GameProtocol.__n1e2eadba7fb98449151906ce item in instance.mailInfos)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNMailBoxListResponse Read(global::GameProtocol.SNMailBoxListResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNMailBoxListResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.__ndbc1b4c900ffe48d575b5da5 = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.mailInfos.Add(Read((global::GameProtocol.__n1e2eadba7fb98449151906ce)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNMailBoxListResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNMailConfirmResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNMailConfirmResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNMailConfirmResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.__ndbc1b4c900ffe48d575b5da5, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.mailId, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.cash, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__n084fed08b978af4d7d196a74, writer);
        if (instance.silos != null)
        {
            foreach (global::GameProtocol.SilosCheck.SilosInfo item in instance.silos)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNMailConfirmResponse Read(global::GameProtocol.SNMailConfirmResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNMailConfirmResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.__ndbc1b4c900ffe48d575b5da5 = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.mailId = reader.ReadUInt64();
                    break;
                case 3:
                    instance.cash = reader.ReadInt32();
                    break;
                case 4:
                    instance.__n084fed08b978af4d7d196a74 = reader.ReadInt32();
                    break;
                case 5:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.silos.Add(Read((global::GameProtocol.SilosCheck.SilosInfo)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNMailConfirmResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNMailEventRewardServerSend instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNMailEventRewardServerSend)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNMailEventRewardServerSend), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.MailType, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.EventId, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.SenderId, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.AbilityUp, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Point, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.ObjectId, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNMailEventRewardServerSend Read(global::GameProtocol.SNMailEventRewardServerSend instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNMailEventRewardServerSend(), reader);
            switch (num)
            {
                case 1:
                    instance.MailType = reader.ReadInt32();
                    break;
                case 2:
                    instance.EventId = reader.ReadInt32();
                    break;
                case 3:
                    instance.SenderId = reader.ReadInt32();
                    break;
                case 4:
                    instance.AbilityUp = reader.ReadInt32();
                    break;
                case 5:
                    instance.Point = reader.ReadInt32();
                    break;
                case 6:
                    instance.ObjectId = reader.ReadUInt64();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNMailEventRewardServerSend(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNMissionListResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNMissionListResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNMissionListResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Result, writer);
        if (instance.List != null)
        {
            foreach (global::GameProtocol.SNMissionListResponse.Mission item in instance.List)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNMissionListResponse Read(global::GameProtocol.SNMissionListResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNMissionListResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.Result = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.List.Add(Read((global::GameProtocol.SNMissionListResponse.Mission)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNMissionListResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNMissionRewardResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNMissionRewardResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNMissionRewardResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Result, writer);
        if (instance.Mission != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token2 = ProtoWriter.StartSubItem(instance.Mission, writer);
            Write(instance.Mission, writer);
            ProtoWriter.EndSubItem(token2, writer);
        }
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.RewardType, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Point, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNMissionRewardResponse Read(global::GameProtocol.SNMissionRewardResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNMissionRewardResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.Result = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.Mission = Read(instance.Mission, reader);
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 3:
                    instance.RewardType = reader.ReadInt32();
                    break;
                case 4:
                    instance.Point = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNMissionRewardResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SMoveBuildingResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SMoveBuildingResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SMoveBuildingResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.PlayerId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Id, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Ret, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SMoveBuildingResponse Read(global::GameProtocol.SMoveBuildingResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SMoveBuildingResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.PlayerId = reader.ReadUInt64();
                    break;
                case 2:
                    instance.Id = reader.ReadInt32();
                    break;
                case 3:
                    instance.Ret = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SMoveBuildingResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNMoveMultiWallResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNMoveMultiWallResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNMoveMultiWallResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.ret, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNMoveMultiWallResponse Read(global::GameProtocol.SNMoveMultiWallResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNMoveMultiWallResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.ret = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNMoveMultiWallResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNNewMailNotifyServerSend instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNNewMailNotifyServerSend)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNNewMailNotifyServerSend), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.__ndbc1b4c900ffe48d575b5da5, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNNewMailNotifyServerSend Read(global::GameProtocol.SNNewMailNotifyServerSend instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNNewMailNotifyServerSend(), reader);
            switch (num)
            {
                case 1:
                    instance.__ndbc1b4c900ffe48d575b5da5 = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNNewMailNotifyServerSend(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNoEndPveWarResultResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNoEndPveWarResultResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNoEndPveWarResultResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.ret, writer);
        if (instance.acquireGacha != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token2 = ProtoWriter.StartSubItem(instance.acquireGacha, writer);
            Write(instance.acquireGacha, writer);
            ProtoWriter.EndSubItem(token2, writer);
        }
        if (instance.objectCounters != null)
        {
            foreach (global::GameProtocol.SNoEndPveWarResultResponse.objectCountersRecord item in instance.objectCounters)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.heroHps != null)
        {
            foreach (global::GameProtocol.SNoEndPveWarResultResponse.heroHpsRecord item in instance.heroHps)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.killCounts != null)
        {
            foreach (global::GameProtocol.SNoEndPveWarResultResponse.killCountsRecord item in instance.killCounts)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.usedHeros != null)
        {
            foreach (global::GameProtocol.SNoEndPveWarResultResponse.usedHerosRecord item in instance.usedHeros)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.idSeq, writer);
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.rankScore, writer);
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.score, writer);
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.battleTicket, writer);
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.acquiredToken, writer);
        ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.protectedTime, writer);
        if (instance.armyCamps != null)
        {
            foreach (global::GameProtocol.SNoEndPveWarResultResponse.armyCampsRecord item in instance.armyCamps)
            {
                ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.heroCounts != null)
        {
            foreach (global::GameProtocol.SNoEndPveWarResultResponse.heroCountsRecord item in instance.heroCounts)
            {
                ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.produceUnits != null)
        {
            foreach (global::GameProtocol.SNoEndPveWarResultResponse.produceUnitsRecord item in instance.produceUnits)
            {
                ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNoEndPveWarResultResponse Read(global::GameProtocol.SNoEndPveWarResultResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNoEndPveWarResultResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.ret = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.acquireGacha = Read(instance.acquireGacha, reader);
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 3:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.objectCounters.Add(Read((global::GameProtocol.SNoEndPveWarResultResponse.objectCountersRecord)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 4:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.heroHps.Add(Read((global::GameProtocol.SNoEndPveWarResultResponse.heroHpsRecord)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 5:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.killCounts.Add(Read((global::GameProtocol.SNoEndPveWarResultResponse.killCountsRecord)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 6:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.usedHeros.Add(Read((global::GameProtocol.SNoEndPveWarResultResponse.usedHerosRecord)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 7:
                    instance.idSeq = reader.ReadInt32();
                    break;
                case 8:
                    instance.rankScore = reader.ReadInt32();
                    break;
                case 9:
                    instance.score = reader.ReadInt32();
                    break;
                case 10:
                    instance.battleTicket = reader.ReadInt32();
                    break;
                case 11:
                    instance.acquiredToken = reader.ReadInt32();
                    break;
                case 12:
                    instance.protectedTime = reader.ReadInt32();
                    break;
                case 13:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.armyCamps.Add(Read((global::GameProtocol.SNoEndPveWarResultResponse.armyCampsRecord)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 14:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.heroCounts.Add(Read((global::GameProtocol.SNoEndPveWarResultResponse.heroCountsRecord)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 15:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.produceUnits.Add(Read((global::GameProtocol.SNoEndPveWarResultResponse.produceUnitsRecord)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNoEndPveWarResultResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNoEndWarResultResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNoEndWarResultResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNoEndWarResultResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.ret, writer);
        if (instance.listBuildingHit != null)
        {
            foreach (global::GameProtocol.SNoEndWarResultResponse.listBuildingHitRecord item in instance.listBuildingHit)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.listDestroyGachaItem != null)
        {
            foreach (global::GameProtocol.SNoEndWarResultResponse.listDestroyGachaItemRecord item in instance.listDestroyGachaItem)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.listResHit != null)
        {
            foreach (global::GameProtocol.SNoEndWarResultResponse.listResHitRecord item in instance.listResHit)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.listUsedHero != null)
        {
            foreach (global::GameProtocol.SNoEndWarResultResponse.listUsedHeroRecord item in instance.listUsedHero)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.nCastleIndex, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.nMyGold, writer);
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.nMyHonorPoint, writer);
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.nWinAttack, writer);
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.nExpGain, writer);
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.nGachaToken, writer);
        if (instance.listNotReachUnit != null)
        {
            foreach (global::GameProtocol.SNoEndWarResultResponse.listNotReachUnitRecord item in instance.listNotReachUnit)
            {
                ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.listTownHallHit != null)
        {
            foreach (global::GameProtocol.SNoEndWarResultResponse.listTownHallHitRecord item in instance.listTownHallHit)
            {
                ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.listProducingUnit != null)
        {
            foreach (global::GameProtocol.SNoEndWarResultResponse.listProducingUnitRecord item in instance.listProducingUnit)
            {
                ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNoEndWarResultResponse Read(global::GameProtocol.SNoEndWarResultResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNoEndWarResultResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.ret = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.listBuildingHit.Add(Read((global::GameProtocol.SNoEndWarResultResponse.listBuildingHitRecord)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 3:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.listDestroyGachaItem.Add(Read((global::GameProtocol.SNoEndWarResultResponse.listDestroyGachaItemRecord)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 4:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.listResHit.Add(Read((global::GameProtocol.SNoEndWarResultResponse.listResHitRecord)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 5:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.listUsedHero.Add(Read((global::GameProtocol.SNoEndWarResultResponse.listUsedHeroRecord)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 6:
                    instance.nCastleIndex = reader.ReadInt32();
                    break;
                case 7:
                    instance.nMyGold = reader.ReadInt32();
                    break;
                case 8:
                    instance.nMyHonorPoint = reader.ReadInt32();
                    break;
                case 9:
                    instance.nWinAttack = reader.ReadInt32();
                    break;
                case 10:
                    instance.nExpGain = reader.ReadInt32();
                    break;
                case 11:
                    instance.nGachaToken = reader.ReadInt32();
                    break;
                case 12:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.listNotReachUnit.Add(Read((global::GameProtocol.SNoEndWarResultResponse.listNotReachUnitRecord)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 13:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.listTownHallHit.Add(Read((global::GameProtocol.SNoEndWarResultResponse.listTownHallHitRecord)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 14:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.listProducingUnit.Add(Read((global::GameProtocol.SNoEndWarResultResponse.listProducingUnitRecord)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNoEndWarResultResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNPlayerRankingListResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNPlayerRankingListResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNPlayerRankingListResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.__ndbc1b4c900ffe48d575b5da5, writer);
        if (instance.playerRankInfos != null)
        {
            foreach (global::GameProtocol.__n8553b42f632bfb7fa1f436ce item in instance.playerRankInfos)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNPlayerRankingListResponse Read(global::GameProtocol.SNPlayerRankingListResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNPlayerRankingListResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.__ndbc1b4c900ffe48d575b5da5 = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.playerRankInfos.Add(Read((global::GameProtocol.__n8553b42f632bfb7fa1f436ce)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNPlayerRankingListResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNProcessGachaItemResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNProcessGachaItemResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNProcessGachaItemResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.eRes, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.building_item_serial, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.continent, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.target_unit_id, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.offset_sub_item_id, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.offset_item_id, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.offset_cap, writer);
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.target_item_id, writer);
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.cap, writer);
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.target_sub_item_id, writer);
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.dinos_index, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNProcessGachaItemResponse Read(global::GameProtocol.SNProcessGachaItemResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNProcessGachaItemResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.eRes = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.building_item_serial = reader.ReadInt32();
                    break;
                case 3:
                    instance.continent = reader.ReadInt32();
                    break;
                case 4:
                    instance.target_unit_id = reader.ReadInt32();
                    break;
                case 5:
                    instance.offset_sub_item_id = reader.ReadInt32();
                    break;
                case 6:
                    instance.offset_item_id = reader.ReadInt32();
                    break;
                case 7:
                    instance.offset_cap = reader.ReadInt32();
                    break;
                case 8:
                    instance.target_item_id = reader.ReadInt32();
                    break;
                case 9:
                    instance.cap = reader.ReadInt32();
                    break;
                case 10:
                    instance.target_sub_item_id = reader.ReadInt32();
                    break;
                case 11:
                    instance.dinos_index = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNProcessGachaItemResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.PROTOCOL_SN_PROCESS_GEM_RES instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.PROTOCOL_SN_PROCESS_GEM_RES)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.PROTOCOL_SN_PROCESS_GEM_RES), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.m_enCode, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.m_iTargetObjectID, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.m_iTargetObjectSerialID, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.m_iGetGemReqAddRoundID, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.m_iGetGemReqAddRoundNum, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.m_iTargetObjectTypeID, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.m_iGetReqAddRoundID, writer);
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.m_iReqTargetObjectID, writer);
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.m_iTargetItemID, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.PROTOCOL_SN_PROCESS_GEM_RES Read(global::GameProtocol.PROTOCOL_SN_PROCESS_GEM_RES instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.PROTOCOL_SN_PROCESS_GEM_RES(), reader);
            switch (num)
            {
                case 1:
                    instance.m_enCode = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.m_iTargetObjectID = reader.ReadInt32();
                    break;
                case 3:
                    instance.m_iTargetObjectSerialID = reader.ReadInt32();
                    break;
                case 4:
                    instance.m_iGetGemReqAddRoundID = reader.ReadInt32();
                    break;
                case 5:
                    instance.m_iGetGemReqAddRoundNum = reader.ReadInt32();
                    break;
                case 6:
                    instance.m_iTargetObjectTypeID = reader.ReadInt32();
                    break;
                case 7:
                    instance.m_iGetReqAddRoundID = reader.ReadInt32();
                    break;
                case 8:
                    instance.m_iReqTargetObjectID = reader.ReadInt32();
                    break;
                case 9:
                    instance.m_iTargetItemID = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.PROTOCOL_SN_PROCESS_GEM_RES(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNPurchaseCashResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNPurchaseCashResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNPurchaseCashResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.ret, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNPurchaseCashResponse Read(global::GameProtocol.SNPurchaseCashResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNPurchaseCashResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.ret = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNPurchaseCashResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNPurchaseCashSuccessServerSend instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNPurchaseCashSuccessServerSend)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNPurchaseCashSuccessServerSend), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Result, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.KeyUseCount, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Cash, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNPurchaseCashSuccessServerSend Read(global::GameProtocol.SNPurchaseCashSuccessServerSend instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNPurchaseCashSuccessServerSend(), reader);
            switch (num)
            {
                case 1:
                    instance.Result = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.KeyUseCount = reader.ReadInt32();
                    break;
                case 3:
                    instance.Cash = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNPurchaseCashSuccessServerSend(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNPurchaseMedalResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNPurchaseMedalResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNPurchaseMedalResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Result, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Cash, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Gacha, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNPurchaseMedalResponse Read(global::GameProtocol.SNPurchaseMedalResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNPurchaseMedalResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.Result = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.Cash = reader.ReadInt32();
                    break;
                case 3:
                    instance.Gacha = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNPurchaseMedalResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNPurchaseResourceResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNPurchaseResourceResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNPurchaseResourceResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.errorCode, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.cash, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.gemType, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.count, writer);
        if (instance.silos != null)
        {
            foreach (global::GameProtocol.SilosCheck.SilosInfo item in instance.silos)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNPurchaseResourceResponse Read(global::GameProtocol.SNPurchaseResourceResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNPurchaseResourceResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.errorCode = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.cash = reader.ReadInt32();
                    break;
                case 3:
                    instance.gemType = reader.ReadInt32();
                    break;
                case 4:
                    instance.count = reader.ReadInt32();
                    break;
                case 5:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.silos.Add(Read((global::GameProtocol.SilosCheck.SilosInfo)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNPurchaseResourceResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNPurchaseGem instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNPurchaseGem)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNPurchaseGem), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.errorCode, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.objectType, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.itemUniqueId, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.gem, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.buyType, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.cash, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNPurchaseGem Read(global::GameProtocol.SNPurchaseGem instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNPurchaseGem(), reader);
            switch (num)
            {
                case 1:
                    instance.errorCode = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.objectType = reader.ReadInt32();
                    break;
                case 3:
                    instance.itemUniqueId = reader.ReadInt32();
                    break;
                case 4:
                    instance.gem = reader.ReadInt32();
                    break;
                case 5:
                    instance.buyType = reader.ReadInt32();
                    break;
                case 6:
                    instance.cash = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNPurchaseGem(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNPurchaseStaminaResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNPurchaseStaminaResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNPurchaseStaminaResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Result, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Stamina, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Cash, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNPurchaseStaminaResponse Read(global::GameProtocol.SNPurchaseStaminaResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNPurchaseStaminaResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.Result = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.Stamina = reader.ReadInt32();
                    break;
                case 3:
                    instance.Cash = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNPurchaseStaminaResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.PROTOCOL_SN_READY_PVE_WAR_RES instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.PROTOCOL_SN_READY_PVE_WAR_RES)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.PROTOCOL_SN_READY_PVE_WAR_RES), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.m_enCode, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.m_iMapID, writer);
        if (instance.m_stPvePlayerInfo != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            SubItemToken token3 = ProtoWriter.StartSubItem(instance.m_stPvePlayerInfo, writer);
            Write(instance.m_stPvePlayerInfo, writer);
            ProtoWriter.EndSubItem(token3, writer);
        }
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.m_iMapValue, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.m_iEvtLootUpRate, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.PROTOCOL_SN_READY_PVE_WAR_RES Read(global::GameProtocol.PROTOCOL_SN_READY_PVE_WAR_RES instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.PROTOCOL_SN_READY_PVE_WAR_RES(), reader);
            switch (num)
            {
                case 1:
                    instance.m_enCode = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.m_iMapID = reader.ReadInt32();
                    break;
                case 3:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.m_stPvePlayerInfo = Read(instance.m_stPvePlayerInfo, reader);
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 4:
                    instance.m_iMapValue = reader.ReadInt32();
                    break;
                case 5:
                    instance.m_iEvtLootUpRate = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.PROTOCOL_SN_READY_PVE_WAR_RES(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNEquipBuildingEnchantGachaItemResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNEquipBuildingEnchantGachaItemResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNEquipBuildingEnchantGachaItemResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Result, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.LocationID, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Item, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.IsoID, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjectGroup, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Channel, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.SameSlotItemID, writer);
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.IsoOwner, writer);
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjectType, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNEquipBuildingEnchantGachaItemResponse Read(global::GameProtocol.SNEquipBuildingEnchantGachaItemResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNEquipBuildingEnchantGachaItemResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.Result = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.LocationID = reader.ReadInt32();
                    break;
                case 3:
                    instance.Item = reader.ReadInt32();
                    break;
                case 4:
                    instance.IsoID = reader.ReadInt32();
                    break;
                case 5:
                    instance.ObjectGroup = reader.ReadInt32();
                    break;
                case 6:
                    instance.Channel = reader.ReadInt32();
                    break;
                case 7:
                    instance.SameSlotItemID = reader.ReadInt32();
                    break;
                case 8:
                    instance.IsoOwner = reader.ReadInt32();
                    break;
                case 9:
                    instance.ObjectType = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNEquipBuildingEnchantGachaItemResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNReduceTimeMultiItemResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNReduceTimeMultiItemResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNReduceTimeMultiItemResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ret, writer);
        if (instance.item_uid != null)
        {
            foreach (System.Int32 item in instance.item_uid)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(item, writer);
            }
        }
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.resource_type, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.used_resource_amount, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.building_uid, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.building_server_id, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.reduce_remained_millisec, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNReduceTimeMultiItemResponse Read(global::GameProtocol.SNReduceTimeMultiItemResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNReduceTimeMultiItemResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.ret = reader.ReadInt32();
                    break;
                case 2:
                    if (reader.WireType == WireType.String)
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader)) instance.item_uid.Add(reader.ReadInt32());
                        ProtoReader.EndSubItem(token, reader);
                    }
                    else
                        instance.item_uid.Add(reader.ReadInt32());
                    break;
                case 3:
                    instance.resource_type = reader.ReadInt32();
                    break;
                case 4:
                    instance.used_resource_amount = reader.ReadInt32();
                    break;
                case 5:
                    instance.building_uid = reader.ReadInt32();
                    break;
                case 6:
                    instance.building_server_id = reader.ReadInt32();
                    break;
                case 7:
                    instance.reduce_remained_millisec = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNReduceTimeMultiItemResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNReduceTimeResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNReduceTimeResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNReduceTimeResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.eRes, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.exp_item_id, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.target_item_id, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.target_item_count, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.targetUnitAssetID, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.continent, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.remainedTime, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNReduceTimeResponse Read(global::GameProtocol.SNReduceTimeResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNReduceTimeResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.eRes = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.exp_item_id = reader.ReadInt32();
                    break;
                case 3:
                    instance.target_item_id = reader.ReadInt32();
                    break;
                case 4:
                    instance.target_item_count = reader.ReadInt32();
                    break;
                case 5:
                    instance.targetUnitAssetID = reader.ReadInt32();
                    break;
                case 6:
                    instance.continent = reader.ReadInt32();
                    break;
                case 7:
                    instance.remainedTime = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNReduceTimeResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNRegisterNicknameResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNRegisterNicknameResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNRegisterNicknameResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Result, writer);
        if (instance.Nickname != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(instance.Nickname, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNRegisterNicknameResponse Read(global::GameProtocol.SNRegisterNicknameResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNRegisterNicknameResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.Result = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.Nickname = reader.ReadString();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNRegisterNicknameResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNRepairTrapResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNRepairTrapResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNRepairTrapResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Result, writer);
        if (instance.List != null)
        {
            foreach (global::GameProtocol.SNRepairTrapResponse.ListRecord item in instance.List)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNRepairTrapResponse Read(global::GameProtocol.SNRepairTrapResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNRepairTrapResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.Result = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.List.Add(Read((global::GameProtocol.SNRepairTrapResponse.ListRecord)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNRepairTrapResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNSetCheckSumPveMapResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNSetCheckSumPveMapResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNSetCheckSumPveMapResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Result, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNSetCheckSumPveMapResponse Read(global::GameProtocol.SNSetCheckSumPveMapResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNSetCheckSumPveMapResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.Result = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNSetCheckSumPveMapResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNResetTurorialResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNResetTurorialResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNResetTurorialResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Result, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNResetTurorialResponse Read(global::GameProtocol.SNResetTurorialResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNResetTurorialResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.Result = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNResetTurorialResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SResourceCollectResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SResourceCollectResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SResourceCollectResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Ret, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.PlayerId, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.IsoObjectId, writer);
        if (instance.Resource != null)
        {
            foreach (global::GameProtocol.SResourceCollectResponse.ResourceRecord item in instance.Resource)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.silos != null)
        {
            foreach (global::GameProtocol.SilosCheck.SilosInfo item in instance.silos)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SResourceCollectResponse Read(global::GameProtocol.SResourceCollectResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SResourceCollectResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.Ret = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.PlayerId = reader.ReadInt32();
                    break;
                case 3:
                    instance.IsoObjectId = reader.ReadInt32();
                    break;
                case 4:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.Resource.Add(Read((global::GameProtocol.SResourceCollectResponse.ResourceRecord)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 5:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.silos.Add(Read((global::GameProtocol.SilosCheck.SilosInfo)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SResourceCollectResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNRewardMedalServerSend instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNRewardMedalServerSend)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNRewardMedalServerSend), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.IsoObjID, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.objectType, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Medal, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Gacha, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNRewardMedalServerSend Read(global::GameProtocol.SNRewardMedalServerSend instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNRewardMedalServerSend(), reader);
            switch (num)
            {
                case 1:
                    instance.IsoObjID = reader.ReadUInt64();
                    break;
                case 2:
                    instance.objectType = reader.ReadInt32();
                    break;
                case 3:
                    instance.Medal = reader.ReadInt32();
                    break;
                case 4:
                    instance.Gacha = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNRewardMedalServerSend(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNRunGachaResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNRunGachaResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNRunGachaResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.ret, writer);
        if (instance.listGachaResult != null)
        {
            foreach (global::GameProtocol.SNRunGachaResponse.SNGachaResult item in instance.listGachaResult)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.nMyGachaToken, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNRunGachaResponse Read(global::GameProtocol.SNRunGachaResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNRunGachaResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.ret = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.listGachaResult.Add(Read((global::GameProtocol.SNRunGachaResponse.SNGachaResult)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 3:
                    instance.nMyGachaToken = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNRunGachaResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNSearchChestItemResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNSearchChestItemResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNSearchChestItemResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.childBuilding, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNSearchChestItemResponse Read(global::GameProtocol.SNSearchChestItemResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNSearchChestItemResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.childBuilding = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNSearchChestItemResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SSearchEnemyResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SSearchEnemyResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SSearchEnemyResponse), ((object)instance).GetType());
        if (instance.Work != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(instance.Work, writer);
            Write(instance.Work, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Ret, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.FriendGachaItemId, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.FriendUserDbKey, writer);
        if (instance.ReplayData != null)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            SubItemToken token5 = ProtoWriter.StartSubItem(instance.ReplayData, writer);
            Write(instance.ReplayData, writer);
            ProtoWriter.EndSubItem(token5, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SSearchEnemyResponse Read(global::GameProtocol.SSearchEnemyResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SSearchEnemyResponse(), reader);
            switch (num)
            {
                case 1:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.Work = Read(instance.Work, reader);
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 2:
                    instance.Ret = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 3:
                    instance.FriendGachaItemId = reader.ReadUInt64();
                    break;
                case 4:
                    instance.FriendUserDbKey = reader.ReadInt32();
                    break;
                case 5:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.ReplayData = Read(instance.ReplayData, reader);
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SSearchEnemyResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SSearchFriendResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SSearchFriendResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SSearchFriendResponse), ((object)instance).GetType());
        if (instance.Work != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(instance.Work, writer);
            Write(instance.Work, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SSearchFriendResponse Read(global::GameProtocol.SSearchFriendResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SSearchFriendResponse(), reader);
            switch (num)
            {
                case 1:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.Work = Read(instance.Work, reader);
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SSearchFriendResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SSellBuildingResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SSellBuildingResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SSellBuildingResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.PlayerId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.IsoObjectId, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Ret, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ResourceType, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.AddResource, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.AddPower, writer);
        if (instance.silos != null)
        {
            foreach (global::GameProtocol.SilosCheck.SilosInfo item in instance.silos)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SSellBuildingResponse Read(global::GameProtocol.SSellBuildingResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SSellBuildingResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.PlayerId = reader.ReadUInt64();
                    break;
                case 2:
                    instance.IsoObjectId = reader.ReadInt32();
                    break;
                case 3:
                    instance.Ret = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 4:
                    instance.ResourceType = reader.ReadInt32();
                    break;
                case 5:
                    instance.AddResource = reader.ReadInt32();
                    break;
                case 6:
                    instance.AddPower = reader.ReadInt32();
                    break;
                case 7:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.silos.Add(Read((global::GameProtocol.SilosCheck.SilosInfo)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SSellBuildingResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNSellGachaItemResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNSellGachaItemResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNSellGachaItemResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.eRes, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.eSellItemIDCount, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.eGachaItemID, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.eObjGroup, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.eMineral_GN, writer);
        if (instance.silos != null)
        {
            foreach (global::GameProtocol.SilosCheck.SilosInfo item in instance.silos)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNSellGachaItemResponse Read(global::GameProtocol.SNSellGachaItemResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNSellGachaItemResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.eRes = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.eSellItemIDCount = reader.ReadInt32();
                    break;
                case 3:
                    instance.eGachaItemID = reader.ReadInt32();
                    break;
                case 4:
                    instance.eObjGroup = reader.ReadInt32();
                    break;
                case 5:
                    instance.eMineral_GN = reader.ReadInt32();
                    break;
                case 6:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.silos.Add(Read((global::GameProtocol.SilosCheck.SilosInfo)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNSellGachaItemResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNSendPresentResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNSendPresentResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNSendPresentResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Result, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNSendPresentResponse Read(global::GameProtocol.SNSendPresentResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNSendPresentResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.Result = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNSendPresentResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNImmediatelyUnitBuildResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNImmediatelyUnitBuildResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNImmediatelyUnitBuildResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Result, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Cash, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNImmediatelyUnitBuildResponse Read(global::GameProtocol.SNImmediatelyUnitBuildResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNImmediatelyUnitBuildResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.Result = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.Cash = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNImmediatelyUnitBuildResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNSetUnitServerSend instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNSetUnitServerSend)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNSetUnitServerSend), ((object)instance).GetType());
        if (instance.item != null)
        {
            foreach (global::GameProtocol.SNSetUnitServerSend.SetItem item in instance.item)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNSetUnitServerSend Read(global::GameProtocol.SNSetUnitServerSend instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNSetUnitServerSend(), reader);
            switch (num)
            {
                case 1:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.item.Add(Read((global::GameProtocol.SNSetUnitServerSend.SetItem)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNSetUnitServerSend(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNShopBuyItemResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNShopBuyItemResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNShopBuyItemResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.RetCode, writer);
        if (instance.NewItem != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token2 = ProtoWriter.StartSubItem(instance.NewItem, writer);
            Write(instance.NewItem, writer);
            ProtoWriter.EndSubItem(token2, writer);
        }
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.IsNewObject, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNShopBuyItemResponse Read(global::GameProtocol.SNShopBuyItemResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNShopBuyItemResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.RetCode = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.NewItem = Read(instance.NewItem, reader);
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 3:
                    instance.IsNewObject = reader.ReadBoolean();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNShopBuyItemResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SSavePveWorldResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SSavePveWorldResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SSavePveWorldResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Ret, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SSavePveWorldResponse Read(global::GameProtocol.SSavePveWorldResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SSavePveWorldResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.Ret = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SSavePveWorldResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNStartEditModeResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNStartEditModeResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNStartEditModeResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Result, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNStartEditModeResponse Read(global::GameProtocol.SNStartEditModeResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNStartEditModeResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.Result = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNStartEditModeResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.PROTOCOL_SN_START_PVE_WAR_RES instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.PROTOCOL_SN_START_PVE_WAR_RES)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.PROTOCOL_SN_START_PVE_WAR_RES), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.m_enCode, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.m_iMaxChoiceGold, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.m_iMaxChoiceLumber, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.m_iSerialID, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.PROTOCOL_SN_START_PVE_WAR_RES Read(global::GameProtocol.PROTOCOL_SN_START_PVE_WAR_RES instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.PROTOCOL_SN_START_PVE_WAR_RES(), reader);
            switch (num)
            {
                case 1:
                    instance.m_enCode = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.m_iMaxChoiceGold = reader.ReadInt32();
                    break;
                case 3:
                    instance.m_iMaxChoiceLumber = reader.ReadInt32();
                    break;
                case 4:
                    instance.m_iSerialID = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.PROTOCOL_SN_START_PVE_WAR_RES(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SStartWarResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SStartWarResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SStartWarResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Ret, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.WarSerialize, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.TotalResource, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.TotalPower, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SStartWarResponse Read(global::GameProtocol.SStartWarResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SStartWarResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.Ret = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.WarSerialize = reader.ReadInt32();
                    break;
                case 3:
                    instance.TotalResource = reader.ReadInt32();
                    break;
                case 4:
                    instance.TotalPower = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SStartWarResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNTutorialGetTypeResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNTutorialGetTypeResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNTutorialGetTypeResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Result, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.CompleteTutorials, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNTutorialGetTypeResponse Read(global::GameProtocol.SNTutorialGetTypeResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNTutorialGetTypeResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.Result = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.CompleteTutorials = reader.ReadUInt64();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNTutorialGetTypeResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNTutorialStartTypeResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNTutorialStartTypeResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNTutorialStartTypeResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Result, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNTutorialStartTypeResponse Read(global::GameProtocol.SNTutorialStartTypeResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNTutorialStartTypeResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.Result = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNTutorialStartTypeResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNRecvCpiGiftResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNRecvCpiGiftResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNRecvCpiGiftResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Result, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNRecvCpiGiftResponse Read(global::GameProtocol.SNRecvCpiGiftResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNRecvCpiGiftResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.Result = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNRecvCpiGiftResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNGetServerPveMapResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNGetServerPveMapResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNGetServerPveMapResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Result, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.MapID, writer);
        if (instance.MapData != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteBytes(instance.MapData, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNGetServerPveMapResponse Read(global::GameProtocol.SNGetServerPveMapResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGetServerPveMapResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.Result = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.MapID = reader.ReadInt32();
                    break;
                case 3:
                    instance.MapData = ProtoReader.AppendBytes(instance.MapData, reader);
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGetServerPveMapResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNUpgradeBuidingEnchantItemResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNUpgradeBuidingEnchantItemResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNUpgradeBuidingEnchantItemResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Result, writer);
        if (instance.Item != null)
        {
            foreach (global::GameProtocol.SNUpgradeBuidingEnchantItemResponse.ItemRecord item in instance.Item)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.Channel != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            SubItemToken token3 = ProtoWriter.StartSubItem(instance.Channel, writer);
            Write(instance.Channel, writer);
            ProtoWriter.EndSubItem(token3, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNUpgradeBuidingEnchantItemResponse Read(global::GameProtocol.SNUpgradeBuidingEnchantItemResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNUpgradeBuidingEnchantItemResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.Result = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.Item.Add(Read((global::GameProtocol.SNUpgradeBuidingEnchantItemResponse.ItemRecord)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 3:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.Channel = Read(instance.Channel, reader);
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNUpgradeBuidingEnchantItemResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNPacketUpgradeBuildingResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNPacketUpgradeBuildingResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNPacketUpgradeBuildingResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.buildingUniqueId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ownerId, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.errorCode, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.beforeType, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.aftertype, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNPacketUpgradeBuildingResponse Read(global::GameProtocol.SNPacketUpgradeBuildingResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNPacketUpgradeBuildingResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.buildingUniqueId = reader.ReadUInt64();
                    break;
                case 2:
                    instance.ownerId = reader.ReadInt32();
                    break;
                case 3:
                    instance.errorCode = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 4:
                    instance.beforeType = reader.ReadInt32();
                    break;
                case 5:
                    instance.aftertype = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNPacketUpgradeBuildingResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNUpgradeGachaItemResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNUpgradeGachaItemResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNUpgradeGachaItemResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.eRes, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.offset_item_id, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.continent, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.src_item_id, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.isImmediately, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.target_item_id, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNUpgradeGachaItemResponse Read(global::GameProtocol.SNUpgradeGachaItemResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNUpgradeGachaItemResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.eRes = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.offset_item_id = reader.ReadInt32();
                    break;
                case 3:
                    instance.continent = reader.ReadInt32();
                    break;
                case 4:
                    instance.src_item_id = reader.ReadInt32();
                    break;
                case 5:
                    instance.isImmediately = reader.ReadBoolean();
                    break;
                case 6:
                    instance.target_item_id = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNUpgradeGachaItemResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNUpgradeMultiWallResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNUpgradeMultiWallResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNUpgradeMultiWallResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.ret, writer);
        if (instance.wallIds != null)
        {
            foreach (System.Int32 item in instance.wallIds)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(item, writer);
            }
        }
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.wallType, writer);
        if (instance.tokens != null)
        {
            foreach (global::GameProtocol.AcquireToken item in instance.tokens)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNUpgradeMultiWallResponse Read(global::GameProtocol.SNUpgradeMultiWallResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNUpgradeMultiWallResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.ret = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    if (reader.WireType == WireType.String)
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader)) instance.wallIds.Add(reader.ReadInt32());
                        ProtoReader.EndSubItem(token, reader);
                    }
                    else
                        instance.wallIds.Add(reader.ReadInt32());
                    break;
                case 3:
                    instance.wallType = reader.ReadInt32();
                    break;
                case 4:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.tokens.Add(Read((global::GameProtocol.AcquireToken)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNUpgradeMultiWallResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNUserLeagueListResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNUserLeagueListResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNUserLeagueListResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Result, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.RemainLeagueTime, writer);
        if (instance.List != null)
        {
            foreach (global::GameProtocol.SNUserLeagueListResponse.ListRecord item in instance.List)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNUserLeagueListResponse Read(global::GameProtocol.SNUserLeagueListResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNUserLeagueListResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.Result = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                case 2:
                    instance.RemainLeagueTime = reader.ReadInt32();
                    break;
                case 3:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.List.Add(Read((global::GameProtocol.SNUserLeagueListResponse.ListRecord)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNUserLeagueListResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SVisitFriendResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SVisitFriendResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SVisitFriendResponse), ((object)instance).GetType());
        if (instance.Work != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(instance.Work, writer);
            Write(instance.Work, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SVisitFriendResponse Read(global::GameProtocol.SVisitFriendResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SVisitFriendResponse(), reader);
            switch (num)
            {
                case 1:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.Work = Read(instance.Work, reader);
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SVisitFriendResponse(), reader);
        return instance;
    }

    private static void Write(global::GameMessages.EntryList instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameMessages.EntryList)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameMessages.EntryList), ((object)instance).GetType());
        if (instance.Entries != null)
        {
            foreach (global::GameMessages.EntryList.Entry item in instance.Entries)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                WriteResponseEntry(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static void Write(global::GameProtocol.BUILDINGWITHDRAW_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.BUILDINGWITHDRAW_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.BUILDINGWITHDRAW_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjType, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjTotalCount, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjTotalCounter, writer);
        if (instance.MultiResourceSiloList != null)
        {
            foreach (global::GameProtocol.ResourceSilo item in instance.MultiResourceSiloList)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.BUILDINGWITHDRAW_cs_REQ Read(global::GameProtocol.BUILDINGWITHDRAW_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.BUILDINGWITHDRAW_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.ObjId = reader.ReadInt32();
                    break;
                case 2:
                    instance.ObjType = reader.ReadInt32();
                    break;
                case 3:
                    instance.ObjTotalCount = reader.ReadInt32();
                    break;
                case 4:
                    instance.ObjTotalCounter = reader.ReadInt32();
                    break;
                case 5:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.MultiResourceSiloList.Add(Read((global::GameProtocol.ResourceSilo)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.BUILDINGWITHDRAW_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.BUILDING_ENCHANT_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.BUILDING_ENCHANT_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.BUILDING_ENCHANT_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.StartBuildingGachaId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Type, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.SubId, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.SubType, writer);
        if (instance.VisitorGachaCollectionList != null)
        {
            foreach (global::GameProtocol.GachaInfo item in instance.VisitorGachaCollectionList)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ReduceGem, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Gold, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.BUILDING_ENCHANT_cs_REQ Read(global::GameProtocol.BUILDING_ENCHANT_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.BUILDING_ENCHANT_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.StartBuildingGachaId = reader.ReadInt32();
                    break;
                case 2:
                    instance.Type = reader.ReadInt32();
                    break;
                case 3:
                    instance.SubId = reader.ReadInt32();
                    break;
                case 4:
                    instance.SubType = reader.ReadInt32();
                    break;
                case 5:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.VisitorGachaCollectionList.Add(Read((global::GameProtocol.GachaInfo)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 6:
                    instance.ReduceGem = reader.ReadInt32();
                    break;
                case 7:
                    instance.Gold = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.BUILDING_ENCHANT_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.BUILD_BUILDING_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.BUILD_BUILDING_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.BUILD_BUILDING_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.ObjId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjType, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.AddGachaGem, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.AddGold, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UseGem, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UseResourceType, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UseBuildPartsGachaId, writer);
        if (instance.VisitorGachaCollectionList != null)
        {
            foreach (global::GameProtocol.GachaInfo item in instance.VisitorGachaCollectionList)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UseGacha, writer);
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UseGachaCount, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.BUILD_BUILDING_cs_REQ Read(global::GameProtocol.BUILD_BUILDING_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.BUILD_BUILDING_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.ObjId = reader.ReadUInt64();
                    break;
                case 2:
                    instance.ObjType = reader.ReadInt32();
                    break;
                case 3:
                    instance.AddGachaGem = reader.ReadInt32();
                    break;
                case 4:
                    instance.AddGold = reader.ReadInt32();
                    break;
                case 5:
                    instance.UseGem = reader.ReadInt32();
                    break;
                case 6:
                    instance.UseResourceType = reader.ReadInt32();
                    break;
                case 7:
                    instance.UseBuildPartsGachaId = reader.ReadInt32();
                    break;
                case 8:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.VisitorGachaCollectionList.Add(Read((global::GameProtocol.GachaInfo)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 9:
                    instance.UseGacha = reader.ReadInt32();
                    break;
                case 10:
                    instance.UseGachaCount = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.BUILD_BUILDING_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.BUILD_CANCELBUILD_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.BUILD_CANCELBUILD_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.BUILD_CANCELBUILD_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.ObjId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjType, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ResourceType, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ReturnResourceValue, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.IsAddToSilo, writer);
        if (instance.VisitorGachaCollectionList != null)
        {
            foreach (global::GameProtocol.GachaInfo item in instance.VisitorGachaCollectionList)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.BUILD_CANCELBUILD_cs_REQ Read(global::GameProtocol.BUILD_CANCELBUILD_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.BUILD_CANCELBUILD_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.ObjId = reader.ReadUInt64();
                    break;
                case 2:
                    instance.ObjType = reader.ReadInt32();
                    break;
                case 3:
                    instance.ResourceType = reader.ReadInt32();
                    break;
                case 4:
                    instance.ReturnResourceValue = reader.ReadInt32();
                    break;
                case 5:
                    instance.IsAddToSilo = reader.ReadBoolean();
                    break;
                case 6:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.VisitorGachaCollectionList.Add(Read((global::GameProtocol.GachaInfo)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.BUILD_CANCELBUILD_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.BUILD_REDUCEFINISHTIME_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.BUILD_REDUCEFINISHTIME_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.BUILD_REDUCEFINISHTIME_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.ObjId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjType, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ReduceGem, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.IsGemReduce, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.BUILD_REDUCEFINISHTIME_cs_REQ Read(global::GameProtocol.BUILD_REDUCEFINISHTIME_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.BUILD_REDUCEFINISHTIME_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.ObjId = reader.ReadUInt64();
                    break;
                case 2:
                    instance.ObjType = reader.ReadInt32();
                    break;
                case 3:
                    instance.ReduceGem = reader.ReadInt32();
                    break;
                case 4:
                    instance.IsGemReduce = reader.ReadBoolean();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.BUILD_REDUCEFINISHTIME_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.BUILD_UPGRADELEVEL_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.BUILD_UPGRADELEVEL_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.BUILD_UPGRADELEVEL_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.ObjId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjType, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UpgradeLevel, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.RscType, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.BUILD_UPGRADELEVEL_cs_REQ Read(global::GameProtocol.BUILD_UPGRADELEVEL_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.BUILD_UPGRADELEVEL_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.ObjId = reader.ReadUInt64();
                    break;
                case 2:
                    instance.ObjType = reader.ReadInt32();
                    break;
                case 3:
                    instance.UpgradeLevel = reader.ReadInt32();
                    break;
                case 4:
                    instance.RscType = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.BUILD_UPGRADELEVEL_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.BUYCASHSHIELD_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.BUYCASHSHIELD_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.BUYCASHSHIELD_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Id, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.BUYCASHSHIELD_cs_REQ Read(global::GameProtocol.BUYCASHSHIELD_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.BUYCASHSHIELD_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.Id = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.BUYCASHSHIELD_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.BUYGEM_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.BUYGEM_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.BUYGEM_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.productId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.platformType, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Data, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Cash, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.BUYGEM_cs_REQ Read(global::GameProtocol.BUYGEM_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.BUYGEM_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.productId = reader.ReadInt32();
                    break;
                case 2:
                    instance.platformType = reader.ReadInt32();
                    break;
                case 3:
                    instance.Data = reader.ReadInt32();
                    break;
                case 4:
                    instance.Cash = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.BUYGEM_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.BUYRESOURCE_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.BUYRESOURCE_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.BUYRESOURCE_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Itemid, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Data, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Cash, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.BUYRESOURCE_cs_REQ Read(global::GameProtocol.BUYRESOURCE_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.BUYRESOURCE_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.Itemid = reader.ReadInt32();
                    break;
                case 2:
                    instance.Data = reader.ReadInt32();
                    break;
                case 3:
                    instance.Cash = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.BUYRESOURCE_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SELLBUILDING_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SELLBUILDING_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SELLBUILDING_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjType, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.cost, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UseResourceType, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SELLBUILDING_cs_REQ Read(global::GameProtocol.SELLBUILDING_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SELLBUILDING_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.ObjId = reader.ReadInt32();
                    break;
                case 2:
                    instance.ObjType = reader.ReadInt32();
                    break;
                case 3:
                    instance.cost = reader.ReadInt32();
                    break;
                case 4:
                    instance.UseResourceType = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SELLBUILDING_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.CANCELCONTINENTCASTLECHANGE_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.CANCELCONTINENTCASTLECHANGE_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.CANCELCONTINENTCASTLECHANGE_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjType, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.SubId, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.cost, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UseResourceType, writer);
        if (instance.MultiResourceSiloList != null)
        {
            foreach (global::GameProtocol.ResourceSilo item in instance.MultiResourceSiloList)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.CANCELCONTINENTCASTLECHANGE_cs_REQ Read(global::GameProtocol.CANCELCONTINENTCASTLECHANGE_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.CANCELCONTINENTCASTLECHANGE_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.ObjId = reader.ReadInt32();
                    break;
                case 2:
                    instance.ObjType = reader.ReadInt32();
                    break;
                case 3:
                    instance.SubId = reader.ReadInt32();
                    break;
                case 4:
                    instance.cost = reader.ReadInt32();
                    break;
                case 5:
                    instance.UseResourceType = reader.ReadInt32();
                    break;
                case 6:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.MultiResourceSiloList.Add(Read((global::GameProtocol.ResourceSilo)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.CANCELCONTINENTCASTLECHANGE_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.CANCELUPGRADEGACHAITEM_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.CANCELUPGRADEGACHAITEM_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.CANCELUPGRADEGACHAITEM_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjType, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Index, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Count, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UseResourceType, writer);
        if (instance.VisitorGachaCollectionList != null)
        {
            foreach (global::GameProtocol.GachaInfo item in instance.VisitorGachaCollectionList)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.CANCELUPGRADEGACHAITEM_cs_REQ Read(global::GameProtocol.CANCELUPGRADEGACHAITEM_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.CANCELUPGRADEGACHAITEM_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.Id = reader.ReadInt32();
                    break;
                case 2:
                    instance.ObjType = reader.ReadInt32();
                    break;
                case 3:
                    instance.Index = reader.ReadInt32();
                    break;
                case 4:
                    instance.Count = reader.ReadInt32();
                    break;
                case 5:
                    instance.UseResourceType = reader.ReadInt32();
                    break;
                case 6:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.VisitorGachaCollectionList.Add(Read((global::GameProtocol.GachaInfo)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.CANCELUPGRADEGACHAITEM_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.CHATMESSAGE_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.CHATMESSAGE_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.CHATMESSAGE_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.RoomKey, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.RoomType, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.MessageType, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.TargetDbKey, writer);
        if (instance.Message != null)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(instance.Message, writer);
        }
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Cost, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.GachaId, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.CHATMESSAGE_cs_REQ Read(global::GameProtocol.CHATMESSAGE_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.CHATMESSAGE_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.RoomKey = reader.ReadInt32();
                    break;
                case 2:
                    instance.RoomType = reader.ReadInt32();
                    break;
                case 3:
                    instance.MessageType = reader.ReadInt32();
                    break;
                case 4:
                    instance.TargetDbKey = reader.ReadInt32();
                    break;
                case 5:
                    instance.Message = reader.ReadString();
                    break;
                case 6:
                    instance.Cost = reader.ReadInt32();
                    break;
                case 7:
                    instance.GachaId = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.CHATMESSAGE_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.CHATMOVE_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.CHATMOVE_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.CHATMOVE_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.RoomKey, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.CHATMOVE_cs_REQ Read(global::GameProtocol.CHATMOVE_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.CHATMOVE_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.RoomKey = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.CHATMOVE_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.CHEAT_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.CHEAT_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.CHEAT_cs_REQ), ((object)instance).GetType());
        if (instance.Cheat != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(instance.Cheat, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.CHEAT_cs_REQ Read(global::GameProtocol.CHEAT_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.CHEAT_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.Cheat = reader.ReadString();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.CHEAT_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.COMBATDESTRUCTSUCCESS_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.COMBATDESTRUCTSUCCESS_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.COMBATDESTRUCTSUCCESS_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjType, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.ObjId, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.PosX, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.PosY, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.IsNeedDestructPreview, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UpdateSiloGold, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UpdateSiloType, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.COMBATDESTRUCTSUCCESS_cs_REQ Read(global::GameProtocol.COMBATDESTRUCTSUCCESS_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.COMBATDESTRUCTSUCCESS_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.ObjType = reader.ReadInt32();
                    break;
                case 2:
                    instance.ObjId = reader.ReadUInt64();
                    break;
                case 3:
                    instance.PosX = reader.ReadInt32();
                    break;
                case 4:
                    instance.PosY = reader.ReadInt32();
                    break;
                case 5:
                    instance.IsNeedDestructPreview = reader.ReadBoolean();
                    break;
                case 6:
                    instance.UpdateSiloGold = reader.ReadInt32();
                    break;
                case 7:
                    instance.UpdateSiloType = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.COMBATDESTRUCTSUCCESS_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.COMBATRESULT_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.COMBATRESULT_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.COMBATRESULT_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.EnemyDbKeyId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.CombatResultInLogin, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.MyRankPoint, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.DesCastle, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.CurrentHeroToBeKilled, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.Victory, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.EnemyReplayKey, writer);
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.IsRevenge, writer);
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.StructureLevel, writer);
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.IsGuildHouse, writer);
        if (instance.ResourceBuildingData != null)
        {
            foreach (global::GameProtocol.RESOURCEBUILDINGDATA item in instance.ResourceBuildingData)
            {
                ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.DestructBuildingData != null)
        {
            foreach (global::GameProtocol.DESTRUCTSUCCESSBUILDINGDATA item in instance.DestructBuildingData)
            {
                ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.EnvDestroyData != null)
        {
            foreach (global::GameProtocol.DESTRUCTSUCCESSBUILDINGDATA item in instance.EnvDestroyData)
            {
                ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ElapsedTime, writer);
        ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.MyHeroType, writer);
        ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.FriendHeroType, writer);
        ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.GoldFromCastle, writer);
        ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.WoodFromCastle, writer);
        if (instance.AttackUnit != null)
        {
            foreach (global::GameProtocol.GACHACOMBATUNIT item in instance.AttackUnit)
            {
                ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.DieDefUnit != null)
        {
            foreach (global::GameProtocol.GACHADIEDEFUNIT item in instance.DieDefUnit)
            {
                ProtoWriter.WriteFieldHeader(20, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.EnemyBuffs != null)
        {
            foreach (global::GameProtocol.GACHACOMBATBUFF item in instance.EnemyBuffs)
            {
                ProtoWriter.WriteFieldHeader(21, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.MyBuffs != null)
        {
            foreach (global::GameProtocol.GACHACOMBATBUFF item in instance.MyBuffs)
            {
                ProtoWriter.WriteFieldHeader(22, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.EnemyHero != null)
        {
            foreach (global::GameProtocol.GACHACOMBATHERO item in instance.EnemyHero)
            {
                ProtoWriter.WriteFieldHeader(23, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.MyHero != null)
        {
            foreach (global::GameProtocol.GACHACOMBATHERO item in instance.MyHero)
            {
                ProtoWriter.WriteFieldHeader(24, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.FriendHero != null)
        {
            foreach (global::GameProtocol.GACHACOMBATHERO item in instance.FriendHero)
            {
                ProtoWriter.WriteFieldHeader(25, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.WriteFieldHeader(26, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.FriendPlayerKey, writer);
        ProtoWriter.WriteFieldHeader(27, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.FriendServerId, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.COMBATRESULT_cs_REQ Read(global::GameProtocol.COMBATRESULT_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.COMBATRESULT_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.EnemyDbKeyId = reader.ReadUInt64();
                    break;
                case 2:
                    instance.CombatResultInLogin = reader.ReadBoolean();
                    break;
                case 3:
                    instance.MyRankPoint = reader.ReadInt32();
                    break;
                case 4:
                    instance.DesCastle = reader.ReadBoolean();
                    break;
                case 5:
                    instance.CurrentHeroToBeKilled = reader.ReadInt32();
                    break;
                case 6:
                    instance.Victory = reader.ReadBoolean();
                    break;
                case 7:
                    instance.EnemyReplayKey = reader.ReadInt32();
                    break;
                case 8:
                    instance.IsRevenge = reader.ReadBoolean();
                    break;
                case 9:
                    instance.StructureLevel = reader.ReadInt32();
                    break;
                case 10:
                    instance.IsGuildHouse = reader.ReadBoolean();
                    break;
                case 11:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.ResourceBuildingData.Add(Read((global::GameProtocol.RESOURCEBUILDINGDATA)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 12:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.DestructBuildingData.Add(Read((global::GameProtocol.DESTRUCTSUCCESSBUILDINGDATA)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 13:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.EnvDestroyData.Add(Read((global::GameProtocol.DESTRUCTSUCCESSBUILDINGDATA)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 14:
                    instance.ElapsedTime = reader.ReadInt32();
                    break;
                case 15:
                    instance.MyHeroType = reader.ReadInt32();
                    break;
                case 16:
                    instance.FriendHeroType = reader.ReadInt32();
                    break;
                case 17:
                    instance.GoldFromCastle = reader.ReadInt32();
                    break;
                case 18:
                    instance.WoodFromCastle = reader.ReadInt32();
                    break;
                case 19:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.AttackUnit.Add(Read((global::GameProtocol.GACHACOMBATUNIT)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 20:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.DieDefUnit.Add(Read((global::GameProtocol.GACHADIEDEFUNIT)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 21:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.EnemyBuffs.Add(Read((global::GameProtocol.GACHACOMBATBUFF)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 22:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.MyBuffs.Add(Read((global::GameProtocol.GACHACOMBATBUFF)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 23:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.EnemyHero.Add(Read((global::GameProtocol.GACHACOMBATHERO)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 24:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.MyHero.Add(Read((global::GameProtocol.GACHACOMBATHERO)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 25:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.FriendHero.Add(Read((global::GameProtocol.GACHACOMBATHERO)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 26:
                    instance.FriendPlayerKey = reader.ReadUInt64();
                    break;
                case 27:
                    instance.FriendServerId = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.COMBATRESULT_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.CONFIRMREPORT_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.CONFIRMREPORT_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.CONFIRMREPORT_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.ReportKey, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.bConfirm, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.CONFIRMREPORT_cs_REQ Read(global::GameProtocol.CONFIRMREPORT_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.CONFIRMREPORT_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.ReportKey = reader.ReadUInt64();
                    break;
                case 2:
                    instance.bConfirm = reader.ReadBoolean();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.CONFIRMREPORT_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.CONSIGNSOLDER_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.CONSIGNSOLDER_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.CONSIGNSOLDER_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.Id, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.CONSIGNSOLDER_cs_REQ Read(global::GameProtocol.CONSIGNSOLDER_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.CONSIGNSOLDER_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.Id = reader.ReadUInt64();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.CONSIGNSOLDER_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.CONTINENTCASTLECHANGE_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.CONTINENTCASTLECHANGE_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.CONTINENTCASTLECHANGE_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjType, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.SubId, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.SubCost, writer);
        if (instance.MultiResourceSiloList != null)
        {
            foreach (global::GameProtocol.ResourceSilo item in instance.MultiResourceSiloList)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.CONTINENTCASTLECHANGE_cs_REQ Read(global::GameProtocol.CONTINENTCASTLECHANGE_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.CONTINENTCASTLECHANGE_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.ObjId = reader.ReadInt32();
                    break;
                case 2:
                    instance.ObjType = reader.ReadInt32();
                    break;
                case 3:
                    instance.SubId = reader.ReadInt32();
                    break;
                case 4:
                    instance.SubCost = reader.ReadInt32();
                    break;
                case 5:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.MultiResourceSiloList.Add(Read((global::GameProtocol.ResourceSilo)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.CONTINENTCASTLECHANGE_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.DUNGEONENT_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.DUNGEONENT_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.DUNGEONENT_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.mainid, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.subid, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.DUNGEONENT_cs_REQ Read(global::GameProtocol.DUNGEONENT_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.DUNGEONENT_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.mainid = reader.ReadInt32();
                    break;
                case 2:
                    instance.subid = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.DUNGEONENT_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.EDITBUILDING_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.EDITBUILDING_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.EDITBUILDING_cs_REQ), ((object)instance).GetType());
        if (instance.EditBuildingList != null)
        {
            foreach (global::GameProtocol.EDITBUILDINGRECORDREQ item in instance.EditBuildingList)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.EDITBUILDING_cs_REQ Read(global::GameProtocol.EDITBUILDING_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.EDITBUILDING_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.EditBuildingList.Add(Read((global::GameProtocol.EDITBUILDINGRECORDREQ)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.EDITBUILDING_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.ENDBUILDBUILDING_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.ENDBUILDBUILDING_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.ENDBUILDBUILDING_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjType, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.ENDBUILDBUILDING_cs_REQ Read(global::GameProtocol.ENDBUILDBUILDING_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.ENDBUILDBUILDING_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.Id = reader.ReadInt32();
                    break;
                case 2:
                    instance.ObjType = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.ENDBUILDBUILDING_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.ENDCONTINENTCASTLECHANGE_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.ENDCONTINENTCASTLECHANGE_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.ENDCONTINENTCASTLECHANGE_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjType, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.SubId, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.ENDCONTINENTCASTLECHANGE_cs_REQ Read(global::GameProtocol.ENDCONTINENTCASTLECHANGE_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.ENDCONTINENTCASTLECHANGE_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.ObjId = reader.ReadInt32();
                    break;
                case 2:
                    instance.ObjType = reader.ReadInt32();
                    break;
                case 3:
                    instance.SubId = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.ENDCONTINENTCASTLECHANGE_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.ENDHEROSLEEP_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.ENDHEROSLEEP_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.ENDHEROSLEEP_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.HeroType, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.ENDHEROSLEEP_cs_REQ Read(global::GameProtocol.ENDHEROSLEEP_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.ENDHEROSLEEP_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.Id = reader.ReadInt32();
                    break;
                case 2:
                    instance.HeroType = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.ENDHEROSLEEP_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.ENDPVEWAR_RESULT_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.ENDPVEWAR_RESULT_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.ENDPVEWAR_RESULT_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.PveId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.CombatResultInLogin, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.DesPve, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.Victory, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ElapsedTime, writer);
        if (instance.ResourceBuildingData != null)
        {
            foreach (global::GameProtocol.RESOURCEBUILDINGDATA item in instance.ResourceBuildingData)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.DestructBuildingData != null)
        {
            foreach (global::GameProtocol.DESTRUCTSUCCESSBUILDINGDATA item in instance.DestructBuildingData)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.RewardGold, writer);
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.RewardWood, writer);
        if (instance.AttackUnit != null)
        {
            foreach (global::GameProtocol.GACHACOMBATUNIT item in instance.AttackUnit)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.MyHero != null)
        {
            foreach (global::GameProtocol.GACHACOMBATHERO item in instance.MyHero)
            {
                ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.BossAllDie, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.ENDPVEWAR_RESULT_cs_REQ Read(global::GameProtocol.ENDPVEWAR_RESULT_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.ENDPVEWAR_RESULT_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.PveId = reader.ReadInt32();
                    break;
                case 2:
                    instance.CombatResultInLogin = reader.ReadBoolean();
                    break;
                case 3:
                    instance.DesPve = reader.ReadBoolean();
                    break;
                case 4:
                    instance.Victory = reader.ReadBoolean();
                    break;
                case 5:
                    instance.ElapsedTime = reader.ReadInt32();
                    break;
                case 6:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.ResourceBuildingData.Add(Read((global::GameProtocol.RESOURCEBUILDINGDATA)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 7:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.DestructBuildingData.Add(Read((global::GameProtocol.DESTRUCTSUCCESSBUILDINGDATA)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 8:
                    instance.RewardGold = reader.ReadInt32();
                    break;
                case 9:
                    instance.RewardWood = reader.ReadInt32();
                    break;
                case 10:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.AttackUnit.Add(Read((global::GameProtocol.GACHACOMBATUNIT)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 11:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.MyHero.Add(Read((global::GameProtocol.GACHACOMBATHERO)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 12:
                    instance.BossAllDie = reader.ReadBoolean();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.ENDPVEWAR_RESULT_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.ENDUPGRADEBUILDING_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.ENDUPGRADEBUILDING_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.ENDUPGRADEBUILDING_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjType, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.ENDUPGRADEBUILDING_cs_REQ Read(global::GameProtocol.ENDUPGRADEBUILDING_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.ENDUPGRADEBUILDING_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.Id = reader.ReadInt32();
                    break;
                case 2:
                    instance.ObjType = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.ENDUPGRADEBUILDING_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.ENDUPGRADEGACHAITEM_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.ENDUPGRADEGACHAITEM_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.ENDUPGRADEGACHAITEM_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjType, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Index, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.ENDUPGRADEGACHAITEM_cs_REQ Read(global::GameProtocol.ENDUPGRADEGACHAITEM_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.ENDUPGRADEGACHAITEM_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.Id = reader.ReadInt32();
                    break;
                case 2:
                    instance.ObjType = reader.ReadInt32();
                    break;
                case 3:
                    instance.Index = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.ENDUPGRADEGACHAITEM_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.ENDWITHDRAW_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.ENDWITHDRAW_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.ENDWITHDRAW_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjType, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.ENDWITHDRAW_cs_REQ Read(global::GameProtocol.ENDWITHDRAW_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.ENDWITHDRAW_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.ObjId = reader.ReadInt32();
                    break;
                case 2:
                    instance.ObjType = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.ENDWITHDRAW_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.END_EXTEND_UNITS_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.END_EXTEND_UNITS_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.END_EXTEND_UNITS_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.FacilityId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.FacilityType, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ReduceGem, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UnitExtendFacilityIndex, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.END_EXTEND_UNITS_cs_REQ Read(global::GameProtocol.END_EXTEND_UNITS_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.END_EXTEND_UNITS_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.FacilityId = reader.ReadInt32();
                    break;
                case 2:
                    instance.FacilityType = reader.ReadInt32();
                    break;
                case 3:
                    instance.ReduceGem = reader.ReadInt32();
                    break;
                case 4:
                    instance.UnitExtendFacilityIndex = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.END_EXTEND_UNITS_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.END_UNIT_BUILD_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.END_UNIT_BUILD_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.END_UNIT_BUILD_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.FacilityId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.FacilityType, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.END_UNIT_BUILD_cs_REQ Read(global::GameProtocol.END_UNIT_BUILD_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.END_UNIT_BUILD_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.FacilityId = reader.ReadInt32();
                    break;
                case 2:
                    instance.FacilityType = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.END_UNIT_BUILD_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.FRIENDGAMEINFO_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.FRIENDGAMEINFO_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.FRIENDGAMEINFO_cs_REQ), ((object)instance).GetType());
        if (instance.FriendIds != null)
        {
            foreach (System.String item in instance.FriendIds)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(item, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.FRIENDGAMEINFO_cs_REQ Read(global::GameProtocol.FRIENDGAMEINFO_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.FRIENDGAMEINFO_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.FriendIds.Add(reader.ReadString());
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.FRIENDGAMEINFO_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.GACHACOLLECTION_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.GACHACOLLECTION_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.GACHACOLLECTION_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.GachaItemId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.GachaCounter, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.GachaObjType, writer);
        if (instance.VisitorGachaCollectionList != null)
        {
            foreach (global::GameProtocol.GachaInfo item in instance.VisitorGachaCollectionList)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.GACHACOLLECTION_cs_REQ Read(global::GameProtocol.GACHACOLLECTION_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GACHACOLLECTION_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.GachaItemId = reader.ReadUInt64();
                    break;
                case 2:
                    instance.GachaCounter = reader.ReadInt32();
                    break;
                case 3:
                    instance.GachaObjType = reader.ReadInt32();
                    break;
                case 4:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.VisitorGachaCollectionList.Add(Read((global::GameProtocol.GachaInfo)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GACHACOLLECTION_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.GACHAITEMUPEXP_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.GACHAITEMUPEXP_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.GACHAITEMUPEXP_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjType, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.IsGemUpLevel, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.AddGold, writer);
        if (instance.StartExpGachaIds != null)
        {
            foreach (System.Int32 item in instance.StartExpGachaIds)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(item, writer);
            }
        }
        if (instance.VisitorGachaCollectionList != null)
        {
            foreach (global::GameProtocol.GachaInfo item in instance.VisitorGachaCollectionList)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UseGold, writer);
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UseResourceType, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.GACHAITEMUPEXP_cs_REQ Read(global::GameProtocol.GACHAITEMUPEXP_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GACHAITEMUPEXP_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.Id = reader.ReadInt32();
                    break;
                case 2:
                    instance.ObjType = reader.ReadInt32();
                    break;
                case 3:
                    instance.IsGemUpLevel = reader.ReadBoolean();
                    break;
                case 4:
                    instance.AddGold = reader.ReadInt32();
                    break;
                case 5:
                    if (reader.WireType == WireType.String)
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader)) instance.StartExpGachaIds.Add(reader.ReadInt32());
                        ProtoReader.EndSubItem(token, reader);
                    }
                    else
                        instance.StartExpGachaIds.Add(reader.ReadInt32());
                    break;
                case 6:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.VisitorGachaCollectionList.Add(Read((global::GameProtocol.GachaInfo)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 7:
                    instance.UseGold = reader.ReadInt32();
                    break;
                case 8:
                    instance.UseResourceType = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GACHAITEMUPEXP_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.GETFRIENDHERO_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.GETFRIENDHERO_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.GETFRIENDHERO_cs_REQ), ((object)instance).GetType());
        if (instance.Uids != null)
        {
            foreach (System.UInt64 item in instance.Uids)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt64(item, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.GETFRIENDHERO_cs_REQ Read(global::GameProtocol.GETFRIENDHERO_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GETFRIENDHERO_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    if (reader.WireType == WireType.String)
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader)) instance.Uids.Add(reader.ReadUInt64());
                        ProtoReader.EndSubItem(token, reader);
                    }
                    else
                        instance.Uids.Add(reader.ReadUInt64());
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GETFRIENDHERO_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.GETSERVERPVEMAP_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.GETSERVERPVEMAP_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.GETSERVERPVEMAP_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.pveMapId, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.GETSERVERPVEMAP_cs_REQ Read(global::GameProtocol.GETSERVERPVEMAP_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GETSERVERPVEMAP_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.pveMapId = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GETSERVERPVEMAP_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.GRADEUPGACHAITEM_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.GRADEUPGACHAITEM_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.GRADEUPGACHAITEM_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UseResourceType, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Id, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjType, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.GoldGradeUp, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.GRADEUPGACHAITEM_cs_REQ Read(global::GameProtocol.GRADEUPGACHAITEM_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GRADEUPGACHAITEM_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.UseResourceType = reader.ReadInt32();
                    break;
                case 2:
                    instance.Id = reader.ReadInt32();
                    break;
                case 3:
                    instance.ObjType = reader.ReadInt32();
                    break;
                case 4:
                    instance.GoldGradeUp = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GRADEUPGACHAITEM_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.GUILD_DELEGATE_AUTHORITY_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.GUILD_DELEGATE_AUTHORITY_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.GUILD_DELEGATE_AUTHORITY_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.GuildId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.TargetDbKey, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.GUILD_DELEGATE_AUTHORITY_cs_REQ Read(global::GameProtocol.GUILD_DELEGATE_AUTHORITY_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GUILD_DELEGATE_AUTHORITY_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.GuildId = reader.ReadInt32();
                    break;
                case 2:
                    instance.TargetDbKey = reader.ReadUInt64();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GUILD_DELEGATE_AUTHORITY_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.GUILD_GRANT_AUTHORITY_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.GUILD_GRANT_AUTHORITY_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.GUILD_GRANT_AUTHORITY_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.GuildId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.TargetDbKey, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.PositionType, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.GUILD_GRANT_AUTHORITY_cs_REQ Read(global::GameProtocol.GUILD_GRANT_AUTHORITY_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GUILD_GRANT_AUTHORITY_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.GuildId = reader.ReadInt32();
                    break;
                case 2:
                    instance.TargetDbKey = reader.ReadUInt64();
                    break;
                case 3:
                    instance.PositionType = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GUILD_GRANT_AUTHORITY_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.GUILD_INVITE_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.GUILD_INVITE_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.GUILD_INVITE_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.GuildId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.TargetDbKey, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.GUILD_INVITE_cs_REQ Read(global::GameProtocol.GUILD_INVITE_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GUILD_INVITE_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.GuildId = reader.ReadInt32();
                    break;
                case 2:
                    instance.TargetDbKey = reader.ReadUInt64();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GUILD_INVITE_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.GUILD_JOIN_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.GUILD_JOIN_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.GUILD_JOIN_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.GuildId, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.GUILD_JOIN_cs_REQ Read(global::GameProtocol.GUILD_JOIN_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GUILD_JOIN_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.GuildId = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GUILD_JOIN_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.GUILD_KICK_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.GUILD_KICK_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.GUILD_KICK_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.GuildId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.TargetDbKey, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.GUILD_KICK_cs_REQ Read(global::GameProtocol.GUILD_KICK_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GUILD_KICK_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.GuildId = reader.ReadInt32();
                    break;
                case 2:
                    instance.TargetDbKey = reader.ReadUInt64();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GUILD_KICK_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.GUILD_LEADEVE_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.GUILD_LEADEVE_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.GUILD_LEADEVE_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.GuildId, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.GUILD_LEADEVE_cs_REQ Read(global::GameProtocol.GUILD_LEADEVE_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GUILD_LEADEVE_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.GuildId = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GUILD_LEADEVE_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.GUILD_MANAGEMENT_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.GUILD_MANAGEMENT_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.GUILD_MANAGEMENT_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.GuildId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.MethodType, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ConditionType, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ConditionValue, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.IconType, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.GUILD_MANAGEMENT_cs_REQ Read(global::GameProtocol.GUILD_MANAGEMENT_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GUILD_MANAGEMENT_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.GuildId = reader.ReadInt32();
                    break;
                case 2:
                    instance.MethodType = reader.ReadInt32();
                    break;
                case 3:
                    instance.ConditionType = reader.ReadInt32();
                    break;
                case 4:
                    instance.ConditionValue = reader.ReadInt32();
                    break;
                case 5:
                    instance.IconType = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GUILD_MANAGEMENT_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.GUILD_MEMBER_LIST_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.GUILD_MEMBER_LIST_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.GUILD_MEMBER_LIST_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.GuildId, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.GUILD_MEMBER_LIST_cs_REQ Read(global::GameProtocol.GUILD_MEMBER_LIST_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GUILD_MEMBER_LIST_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.GuildId = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GUILD_MEMBER_LIST_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.GUILD_SEARCH_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.GUILD_SEARCH_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.GUILD_SEARCH_cs_REQ), ((object)instance).GetType());
        if (instance.GuildName != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(instance.GuildName, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.GUILD_SEARCH_cs_REQ Read(global::GameProtocol.GUILD_SEARCH_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GUILD_SEARCH_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.GuildName = reader.ReadString();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GUILD_SEARCH_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.GUILD_SENDTROOP_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.GUILD_SENDTROOP_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.GUILD_SENDTROOP_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.GuildId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjType, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.EnumId, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.EnumType, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Open, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Cost, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.GUILD_SENDTROOP_cs_REQ Read(global::GameProtocol.GUILD_SENDTROOP_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GUILD_SENDTROOP_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.GuildId = reader.ReadInt32();
                    break;
                case 2:
                    instance.ObjType = reader.ReadInt32();
                    break;
                case 3:
                    instance.EnumId = reader.ReadInt32();
                    break;
                case 4:
                    instance.EnumType = reader.ReadInt32();
                    break;
                case 5:
                    instance.Open = reader.ReadInt32();
                    break;
                case 6:
                    instance.Cost = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GUILD_SENDTROOP_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.GUILD_UNITSENDTROOP_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.GUILD_UNITSENDTROOP_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.GUILD_UNITSENDTROOP_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.EnumId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.EnumType, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.GuildDbkey, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.GUILD_UNITSENDTROOP_cs_REQ Read(global::GameProtocol.GUILD_UNITSENDTROOP_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GUILD_UNITSENDTROOP_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.EnumId = reader.ReadInt32();
                    break;
                case 2:
                    instance.EnumType = reader.ReadInt32();
                    break;
                case 3:
                    instance.GuildDbkey = reader.ReadUInt64();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GUILD_UNITSENDTROOP_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.GUILD_VISIT_PLAYER_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.GUILD_VISIT_PLAYER_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.GUILD_VISIT_PLAYER_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.UserDbKey, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.GUILD_VISIT_PLAYER_cs_REQ Read(global::GameProtocol.GUILD_VISIT_PLAYER_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GUILD_VISIT_PLAYER_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.UserDbKey = reader.ReadUInt64();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GUILD_VISIT_PLAYER_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.HEROBUFFCLEAR_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.HEROBUFFCLEAR_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.HEROBUFFCLEAR_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.StartHeroBuffGachaId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.HeroBuffIndex, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.IsBuff, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.EquipCount, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.HEROBUFFCLEAR_cs_REQ Read(global::GameProtocol.HEROBUFFCLEAR_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.HEROBUFFCLEAR_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.StartHeroBuffGachaId = reader.ReadInt32();
                    break;
                case 2:
                    instance.HeroBuffIndex = reader.ReadInt32();
                    break;
                case 3:
                    instance.IsBuff = reader.ReadBoolean();
                    break;
                case 4:
                    instance.EquipCount = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.HEROBUFFCLEAR_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.HEROBUFFENCHANT_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.HEROBUFFENCHANT_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.HEROBUFFENCHANT_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.StartHeroBuffGachaId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.HeroBuffGachaId, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ReduceGem, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Gold, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UseResourceType, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.IsBuff, writer);
        if (instance.VisitorGachaCollectionList != null)
        {
            foreach (global::GameProtocol.GachaInfo item in instance.VisitorGachaCollectionList)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UseGold, writer);
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UseWood, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.HEROBUFFENCHANT_cs_REQ Read(global::GameProtocol.HEROBUFFENCHANT_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.HEROBUFFENCHANT_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.StartHeroBuffGachaId = reader.ReadInt32();
                    break;
                case 2:
                    instance.HeroBuffGachaId = reader.ReadInt32();
                    break;
                case 3:
                    instance.ReduceGem = reader.ReadInt32();
                    break;
                case 4:
                    instance.Gold = reader.ReadInt32();
                    break;
                case 5:
                    instance.UseResourceType = reader.ReadInt32();
                    break;
                case 6:
                    instance.IsBuff = reader.ReadBoolean();
                    break;
                case 7:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.VisitorGachaCollectionList.Add(Read((global::GameProtocol.GachaInfo)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 8:
                    instance.UseGold = reader.ReadInt32();
                    break;
                case 9:
                    instance.UseWood = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.HEROBUFFENCHANT_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.HEROBUFFEQUIP_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.HEROBUFFEQUIP_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.HEROBUFFEQUIP_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.StartHeroBuffGachaId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.HeroBuffGachaId, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.IsBuff, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.PrevEquipCount, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.EquipCount, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.HEROBUFFEQUIP_cs_REQ Read(global::GameProtocol.HEROBUFFEQUIP_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.HEROBUFFEQUIP_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.StartHeroBuffGachaId = reader.ReadInt32();
                    break;
                case 2:
                    instance.HeroBuffGachaId = reader.ReadInt32();
                    break;
                case 3:
                    instance.IsBuff = reader.ReadBoolean();
                    break;
                case 4:
                    instance.PrevEquipCount = reader.ReadInt32();
                    break;
                case 5:
                    instance.EquipCount = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.HEROBUFFEQUIP_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.HEROSLEEP_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.HEROSLEEP_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.HEROSLEEP_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.HeroType, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.HEROSLEEP_cs_REQ Read(global::GameProtocol.HEROSLEEP_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.HEROSLEEP_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.HeroType = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.HEROSLEEP_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.IMMEDIATELYALLHEROSLEEP_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.IMMEDIATELYALLHEROSLEEP_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.IMMEDIATELYALLHEROSLEEP_cs_REQ), ((object)instance).GetType());
        if (instance.migid != null)
        {
            foreach (System.Int32 item in instance.migid)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(item, writer);
            }
        }
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UseGem, writer);
        if (instance.VisitorGachaCollectionList != null)
        {
            foreach (global::GameProtocol.GachaInfo item in instance.VisitorGachaCollectionList)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ResourceType, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UpgradeWaitResrouceCount, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.IMMEDIATELYALLHEROSLEEP_cs_REQ Read(global::GameProtocol.IMMEDIATELYALLHEROSLEEP_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.IMMEDIATELYALLHEROSLEEP_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    if (reader.WireType == WireType.String)
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader)) instance.migid.Add(reader.ReadInt32());
                        ProtoReader.EndSubItem(token, reader);
                    }
                    else
                        instance.migid.Add(reader.ReadInt32());
                    break;
                case 2:
                    instance.UseGem = reader.ReadInt32();
                    break;
                case 3:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.VisitorGachaCollectionList.Add(Read((global::GameProtocol.GachaInfo)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 4:
                    instance.ResourceType = reader.ReadInt32();
                    break;
                case 5:
                    instance.UpgradeWaitResrouceCount = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.IMMEDIATELYALLHEROSLEEP_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.IMMEDIATELYCONTINENTCASTLECHANGE_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.IMMEDIATELYCONTINENTCASTLECHANGE_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.IMMEDIATELYCONTINENTCASTLECHANGE_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjType, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.SubId, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.cost, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.IMMEDIATELYCONTINENTCASTLECHANGE_cs_REQ Read(global::GameProtocol.IMMEDIATELYCONTINENTCASTLECHANGE_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.IMMEDIATELYCONTINENTCASTLECHANGE_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.ObjId = reader.ReadInt32();
                    break;
                case 2:
                    instance.ObjType = reader.ReadInt32();
                    break;
                case 3:
                    instance.SubId = reader.ReadInt32();
                    break;
                case 4:
                    instance.cost = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.IMMEDIATELYCONTINENTCASTLECHANGE_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.IMMEDIATELYHEROSLEEP_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.IMMEDIATELYHEROSLEEP_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.IMMEDIATELYHEROSLEEP_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UseGem, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.HeroType, writer);
        if (instance.VisitorGachaCollectionList != null)
        {
            foreach (global::GameProtocol.GachaInfo item in instance.VisitorGachaCollectionList)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ResourceType, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UpgradeWaitResrouceCount, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.IMMEDIATELYHEROSLEEP_cs_REQ Read(global::GameProtocol.IMMEDIATELYHEROSLEEP_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.IMMEDIATELYHEROSLEEP_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.Id = reader.ReadInt32();
                    break;
                case 2:
                    instance.UseGem = reader.ReadInt32();
                    break;
                case 3:
                    instance.HeroType = reader.ReadInt32();
                    break;
                case 4:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.VisitorGachaCollectionList.Add(Read((global::GameProtocol.GachaInfo)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 5:
                    instance.ResourceType = reader.ReadInt32();
                    break;
                case 6:
                    instance.UpgradeWaitResrouceCount = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.IMMEDIATELYHEROSLEEP_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.IMMEDIATELYUPGRADEGACHAITEM_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.IMMEDIATELYUPGRADEGACHAITEM_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.IMMEDIATELYUPGRADEGACHAITEM_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjType, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Index, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Cost, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.IMMEDIATELYUPGRADEGACHAITEM_cs_REQ Read(global::GameProtocol.IMMEDIATELYUPGRADEGACHAITEM_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.IMMEDIATELYUPGRADEGACHAITEM_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.Id = reader.ReadInt32();
                    break;
                case 2:
                    instance.ObjType = reader.ReadInt32();
                    break;
                case 3:
                    instance.Index = reader.ReadInt32();
                    break;
                case 4:
                    instance.Cost = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.IMMEDIATELYUPGRADEGACHAITEM_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.IMMEDIATELY_UNIT_BUILD_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.IMMEDIATELY_UNIT_BUILD_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.IMMEDIATELY_UNIT_BUILD_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.FacilityId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.FacilityType, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UseResourceType, writer);
        if (instance.ImmediateUseUnitList != null)
        {
            foreach (global::GameProtocol.IMMEDIATELY_UNIT_BUILD_UseUnitList item in instance.ImmediateUseUnitList)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.IMMEDIATELY_UNIT_BUILD_cs_REQ Read(global::GameProtocol.IMMEDIATELY_UNIT_BUILD_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.IMMEDIATELY_UNIT_BUILD_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.FacilityId = reader.ReadInt32();
                    break;
                case 2:
                    instance.FacilityType = reader.ReadInt32();
                    break;
                case 3:
                    instance.UseResourceType = reader.ReadInt32();
                    break;
                case 4:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.ImmediateUseUnitList.Add(Read((global::GameProtocol.IMMEDIATELY_UNIT_BUILD_UseUnitList)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.IMMEDIATELY_UNIT_BUILD_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.LOADWARINFO_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.LOADWARINFO_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.LOADWARINFO_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.Key, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.HeroId, writer);
        if (instance.WebManagerWithServerIoData != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            SubItemToken token3 = ProtoWriter.StartSubItem(instance.WebManagerWithServerIoData, writer);
            Write(instance.WebManagerWithServerIoData, writer);
            ProtoWriter.EndSubItem(token3, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.LOADWARINFO_cs_REQ Read(global::GameProtocol.LOADWARINFO_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.LOADWARINFO_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.Key = reader.ReadUInt64();
                    break;
                case 2:
                    instance.HeroId = reader.ReadUInt64();
                    break;
                case 3:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.WebManagerWithServerIoData = Read(instance.WebManagerWithServerIoData, reader);
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.LOADWARINFO_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.MISSIONREWARD_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.MISSIONREWARD_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.MISSIONREWARD_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.missionSeq, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.MISSIONREWARD_cs_REQ Read(global::GameProtocol.MISSIONREWARD_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.MISSIONREWARD_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.missionSeq = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.MISSIONREWARD_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.MOVEMULTIWALL_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.MOVEMULTIWALL_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.MOVEMULTIWALL_cs_REQ), ((object)instance).GetType());
        if (instance.MultiMoveWallList != null)
        {
            foreach (global::GameProtocol.MultiMoveWallInfo item in instance.MultiMoveWallList)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.MOVEMULTIWALL_cs_REQ Read(global::GameProtocol.MOVEMULTIWALL_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.MOVEMULTIWALL_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.MultiMoveWallList.Add(Read((global::GameProtocol.MultiMoveWallInfo)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.MOVEMULTIWALL_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.MYGUILDLEAGUE_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.MYGUILDLEAGUE_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.MYGUILDLEAGUE_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.LeagueId, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.MYGUILDLEAGUE_cs_REQ Read(global::GameProtocol.MYGUILDLEAGUE_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.MYGUILDLEAGUE_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.LeagueId = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.MYGUILDLEAGUE_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.OPENWALL_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.OPENWALL_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.OPENWALL_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.ObjId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjType, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.TargetObjId, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.TargetObjType, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.TargetPosX, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.TargetPosY, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.OPENWALL_cs_REQ Read(global::GameProtocol.OPENWALL_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.OPENWALL_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.ObjId = reader.ReadUInt64();
                    break;
                case 2:
                    instance.ObjType = reader.ReadInt32();
                    break;
                case 3:
                    instance.TargetObjId = reader.ReadInt32();
                    break;
                case 4:
                    instance.TargetObjType = reader.ReadInt32();
                    break;
                case 5:
                    instance.TargetPosX = reader.ReadInt32();
                    break;
                case 6:
                    instance.TargetPosY = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.OPENWALL_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.PLAYERRANKING_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.PLAYERRANKING_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.PLAYERRANKING_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.iRequestType, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.PLAYERRANKING_cs_REQ Read(global::GameProtocol.PLAYERRANKING_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.PLAYERRANKING_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.iRequestType = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.PLAYERRANKING_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.PROCESSGEM_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.PROCESSGEM_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.PROCESSGEM_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ProcessGem, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ReduceGemObjId, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ReduceGemObjType, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObtainGold, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObtainWood, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UseFreeMachine, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.PROCESSGEM_cs_REQ Read(global::GameProtocol.PROCESSGEM_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.PROCESSGEM_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.ProcessGem = reader.ReadInt32();
                    break;
                case 2:
                    instance.ReduceGemObjId = reader.ReadInt32();
                    break;
                case 3:
                    instance.ReduceGemObjType = reader.ReadInt32();
                    break;
                case 4:
                    instance.ObtainGold = reader.ReadInt32();
                    break;
                case 5:
                    instance.ObtainWood = reader.ReadInt32();
                    break;
                case 6:
                    instance.UseFreeMachine = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.PROCESSGEM_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.PURCHASE_CASH_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.PURCHASE_CASH_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.PURCHASE_CASH_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.productCode, writer);
        if (instance.andId != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(instance.andId, writer);
        }
        if (instance.platformAppId != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(instance.platformAppId, writer);
        }
        if (instance.appVersion != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(instance.appVersion, writer);
        }
        if (instance.country != null)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(instance.country, writer);
        }
        if (instance.deviceModel != null)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            ProtoWriter.WriteString(instance.deviceModel, writer);
        }
        if (instance.networkType != null)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            ProtoWriter.WriteString(instance.networkType, writer);
        }
        if (instance.macAddress != null)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
            ProtoWriter.WriteString(instance.macAddress, writer);
        }
        if (instance.market != null)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
            ProtoWriter.WriteString(instance.market, writer);
        }
        if (instance.mobile != null)
        {
            ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
            ProtoWriter.WriteString(instance.mobile, writer);
        }
        if (instance.os != null)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
            ProtoWriter.WriteString(instance.os, writer);
        }
        if (instance.receiptData != null)
        {
            ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
            ProtoWriter.WriteString(instance.receiptData, writer);
        }
        if (instance.uniqueId != null)
        {
            ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
            ProtoWriter.WriteString(instance.uniqueId, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.PURCHASE_CASH_cs_REQ Read(global::GameProtocol.PURCHASE_CASH_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.PURCHASE_CASH_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.productCode = reader.ReadInt32();
                    break;
                case 2:
                    instance.andId = reader.ReadString();
                    break;
                case 3:
                    instance.platformAppId = reader.ReadString();
                    break;
                case 4:
                    instance.appVersion = reader.ReadString();
                    break;
                case 5:
                    instance.country = reader.ReadString();
                    break;
                case 6:
                    instance.deviceModel = reader.ReadString();
                    break;
                case 7:
                    instance.networkType = reader.ReadString();
                    break;
                case 8:
                    instance.macAddress = reader.ReadString();
                    break;
                case 9:
                    instance.market = reader.ReadString();
                    break;
                case 10:
                    instance.mobile = reader.ReadString();
                    break;
                case 11:
                    instance.os = reader.ReadString();
                    break;
                case 12:
                    instance.receiptData = reader.ReadString();
                    break;
                case 13:
                    instance.uniqueId = reader.ReadString();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.PURCHASE_CASH_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.PURCHASE_MEDAL_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.PURCHASE_MEDAL_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.PURCHASE_MEDAL_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Type, writer);
        if (instance.VisitorGachaCollectionList != null)
        {
            foreach (global::GameProtocol.GachaInfo item in instance.VisitorGachaCollectionList)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UseGem, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UseGold, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.PURCHASE_MEDAL_cs_REQ Read(global::GameProtocol.PURCHASE_MEDAL_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.PURCHASE_MEDAL_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.id = reader.ReadInt32();
                    break;
                case 2:
                    instance.Type = reader.ReadInt32();
                    break;
                case 3:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.VisitorGachaCollectionList.Add(Read((global::GameProtocol.GachaInfo)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 4:
                    instance.UseGem = reader.ReadInt32();
                    break;
                case 5:
                    instance.UseGold = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.PURCHASE_MEDAL_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.PURCHASE_STAMINA_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.PURCHASE_STAMINA_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.PURCHASE_STAMINA_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Type, writer);
        if (instance.VisitorGachaCollectionList != null)
        {
            foreach (global::GameProtocol.GachaInfo item in instance.VisitorGachaCollectionList)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UseGem, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UseGold, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.PURCHASE_STAMINA_cs_REQ Read(global::GameProtocol.PURCHASE_STAMINA_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.PURCHASE_STAMINA_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.id = reader.ReadInt32();
                    break;
                case 2:
                    instance.Type = reader.ReadInt32();
                    break;
                case 3:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.VisitorGachaCollectionList.Add(Read((global::GameProtocol.GachaInfo)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 4:
                    instance.UseGem = reader.ReadInt32();
                    break;
                case 5:
                    instance.UseGold = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.PURCHASE_STAMINA_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.PVEDIEUNITRESULT_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.PVEDIEUNITRESULT_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.PVEDIEUNITRESULT_cs_REQ), ((object)instance).GetType());
        if (instance.DieUnitResult != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(instance.DieUnitResult, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.PVEDIEUNITRESULT_cs_REQ Read(global::GameProtocol.PVEDIEUNITRESULT_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.PVEDIEUNITRESULT_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.DieUnitResult = reader.ReadString();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.PVEDIEUNITRESULT_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.READYPVEWAR_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.READYPVEWAR_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.READYPVEWAR_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.iPveMapId, writer);
        if (instance.ClientCheckSum != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(instance.ClientCheckSum, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.READYPVEWAR_cs_REQ Read(global::GameProtocol.READYPVEWAR_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.READYPVEWAR_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.iPveMapId = reader.ReadInt32();
                    break;
                case 2:
                    instance.ClientCheckSum = reader.ReadString();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.READYPVEWAR_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.REDUCETIMEMULTIITEM_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.REDUCETIMEMULTIITEM_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.REDUCETIMEMULTIITEM_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjType, writer);
        if (instance.ReduceCount != null)
        {
            foreach (System.Int32 item in instance.ReduceCount)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(item, writer);
            }
        }
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ReduceGold, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ResourceType, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.REDUCETIMEMULTIITEM_cs_REQ Read(global::GameProtocol.REDUCETIMEMULTIITEM_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.REDUCETIMEMULTIITEM_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.ObjId = reader.ReadInt32();
                    break;
                case 2:
                    instance.ObjType = reader.ReadInt32();
                    break;
                case 3:
                    if (reader.WireType == WireType.String)
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader)) instance.ReduceCount.Add(reader.ReadInt32());
                        ProtoReader.EndSubItem(token, reader);
                    }
                    else
                        instance.ReduceCount.Add(reader.ReadInt32());
                    break;
                case 4:
                    instance.ReduceGold = reader.ReadInt32();
                    break;
                case 5:
                    instance.ResourceType = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.REDUCETIMEMULTIITEM_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.REDUCETIME_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.REDUCETIME_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.REDUCETIME_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjType, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ReduceGold, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ReduceWood, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ResourceType, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ReduceGem, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.REDUCETIME_cs_REQ Read(global::GameProtocol.REDUCETIME_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.REDUCETIME_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.ObjId = reader.ReadInt32();
                    break;
                case 2:
                    instance.ObjType = reader.ReadInt32();
                    break;
                case 3:
                    instance.ReduceGold = reader.ReadInt32();
                    break;
                case 4:
                    instance.ReduceWood = reader.ReadInt32();
                    break;
                case 5:
                    instance.ResourceType = reader.ReadInt32();
                    break;
                case 6:
                    instance.ReduceGem = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.REDUCETIME_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.REGISTERFRIEND_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.REGISTERFRIEND_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.REGISTERFRIEND_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.UserDbKey, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.REGISTERFRIEND_cs_REQ Read(global::GameProtocol.REGISTERFRIEND_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.REGISTERFRIEND_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.UserDbKey = reader.ReadUInt64();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.REGISTERFRIEND_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.REMOVEENVOBJECTCOMPLETE_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.REMOVEENVOBJECTCOMPLETE_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.REMOVEENVOBJECTCOMPLETE_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.IsRemoveOk, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.UseCash, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.REMOVEENVOBJECTCOMPLETE_cs_REQ Read(global::GameProtocol.REMOVEENVOBJECTCOMPLETE_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.REMOVEENVOBJECTCOMPLETE_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.ObjId = reader.ReadInt32();
                    break;
                case 2:
                    instance.IsRemoveOk = reader.ReadBoolean();
                    break;
                case 3:
                    instance.UseCash = reader.ReadBoolean();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.REMOVEENVOBJECTCOMPLETE_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.REMOVEENVOBJECT_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.REMOVEENVOBJECT_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.REMOVEENVOBJECT_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.GemReduceValue, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ResourceType, writer);
        if (instance.VisitorGachaCollectionList != null)
        {
            foreach (global::GameProtocol.GachaInfo item in instance.VisitorGachaCollectionList)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UseGold, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UseWood, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.REMOVEENVOBJECT_cs_REQ Read(global::GameProtocol.REMOVEENVOBJECT_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.REMOVEENVOBJECT_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.ObjId = reader.ReadInt32();
                    break;
                case 2:
                    instance.GemReduceValue = reader.ReadInt32();
                    break;
                case 3:
                    instance.ResourceType = reader.ReadInt32();
                    break;
                case 4:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.VisitorGachaCollectionList.Add(Read((global::GameProtocol.GachaInfo)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 5:
                    instance.UseGold = reader.ReadInt32();
                    break;
                case 6:
                    instance.UseWood = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.REMOVEENVOBJECT_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.REPAIR_TRAP_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.REPAIR_TRAP_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.REPAIR_TRAP_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.TrapCount, writer);
        if (instance.RepairTrapList != null)
        {
            foreach (global::GameProtocol.RepairTrapInfo item in instance.RepairTrapList)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.VisitorGachaCollectionList != null)
        {
            foreach (global::GameProtocol.GachaInfo item in instance.VisitorGachaCollectionList)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.RepairWood, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.RepairGold, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.REPAIR_TRAP_cs_REQ Read(global::GameProtocol.REPAIR_TRAP_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.REPAIR_TRAP_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.TrapCount = reader.ReadInt32();
                    break;
                case 2:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.RepairTrapList.Add(Read((global::GameProtocol.RepairTrapInfo)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 3:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.VisitorGachaCollectionList.Add(Read((global::GameProtocol.GachaInfo)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 4:
                    instance.RepairWood = reader.ReadInt32();
                    break;
                case 5:
                    instance.RepairGold = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.REPAIR_TRAP_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.REPLAYLIST_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.REPLAYLIST_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.REPLAYLIST_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.IsPve, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.REPLAYLIST_cs_REQ Read(global::GameProtocol.REPLAYLIST_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.REPLAYLIST_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.IsPve = reader.ReadBoolean();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.REPLAYLIST_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.REQENVOBJECTCHECK_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.REQENVOBJECTCHECK_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.REQENVOBJECTCHECK_cs_REQ), ((object)instance).GetType());
        if (instance.MaxEnvInfoList != null)
        {
            foreach (global::GameProtocol.EnvObject item in instance.MaxEnvInfoList)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.REQENVOBJECTCHECK_cs_REQ Read(global::GameProtocol.REQENVOBJECTCHECK_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.REQENVOBJECTCHECK_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.MaxEnvInfoList.Add(Read((global::GameProtocol.EnvObject)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.REQENVOBJECTCHECK_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.REQUEST_CREATE_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.REQUEST_CREATE_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.REQUEST_CREATE_cs_REQ), ((object)instance).GetType());
        if (instance.GuildInfo != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(instance.GuildInfo, writer);
            Write(instance.GuildInfo, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ResourceConditionValue, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ConsumeRsType, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.CostResourceType, writer);
        if (instance.VisitorGachaCollectionList != null)
        {
            foreach (global::GameProtocol.GachaInfo item in instance.VisitorGachaCollectionList)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.REQUEST_CREATE_cs_REQ Read(global::GameProtocol.REQUEST_CREATE_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.REQUEST_CREATE_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.GuildInfo = Read(instance.GuildInfo, reader);
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 2:
                    instance.ResourceConditionValue = reader.ReadInt32();
                    break;
                case 3:
                    instance.ConsumeRsType = reader.ReadInt32();
                    break;
                case 4:
                    instance.CostResourceType = reader.ReadInt32();
                    break;
                case 5:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.VisitorGachaCollectionList.Add(Read((global::GameProtocol.GachaInfo)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.REQUEST_CREATE_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.REQUEST_FRIEND_INVITE_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.REQUEST_FRIEND_INVITE_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.REQUEST_FRIEND_INVITE_cs_REQ), ((object)instance).GetType());
        if (instance.InviteIds != null)
        {
            foreach (System.String item in instance.InviteIds)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(item, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.REQUEST_FRIEND_INVITE_cs_REQ Read(global::GameProtocol.REQUEST_FRIEND_INVITE_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.REQUEST_FRIEND_INVITE_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.InviteIds.Add(reader.ReadString());
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.REQUEST_FRIEND_INVITE_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.REQUEST_FRIEND_STATUS_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.REQUEST_FRIEND_STATUS_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.REQUEST_FRIEND_STATUS_cs_REQ), ((object)instance).GetType());
        if (instance.FbToken != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(instance.FbToken, writer);
        }
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.UserDbKey, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.FriendStatus, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.REQUEST_FRIEND_STATUS_cs_REQ Read(global::GameProtocol.REQUEST_FRIEND_STATUS_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.REQUEST_FRIEND_STATUS_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.FbToken = reader.ReadString();
                    break;
                case 2:
                    instance.UserDbKey = reader.ReadUInt64();
                    break;
                case 3:
                    instance.FriendStatus = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.REQUEST_FRIEND_STATUS_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.REQUEST_REGISTER_NICKNAME_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.REQUEST_REGISTER_NICKNAME_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.REQUEST_REGISTER_NICKNAME_cs_REQ), ((object)instance).GetType());
        if (instance.NickName != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(instance.NickName, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.REQUEST_REGISTER_NICKNAME_cs_REQ Read(global::GameProtocol.REQUEST_REGISTER_NICKNAME_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.REQUEST_REGISTER_NICKNAME_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.NickName = reader.ReadString();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.REQUEST_REGISTER_NICKNAME_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.RESETPINGPONGTIMER_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.RESETPINGPONGTIMER_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.RESETPINGPONGTIMER_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ErrorCode, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.RESETPINGPONGTIMER_cs_REQ Read(global::GameProtocol.RESETPINGPONGTIMER_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.RESETPINGPONGTIMER_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.ErrorCode = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.RESETPINGPONGTIMER_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.RESPONSE_EVENT_PURCHASE_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.RESPONSE_EVENT_PURCHASE_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.RESPONSE_EVENT_PURCHASE_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.EventId, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.RESPONSE_EVENT_PURCHASE_cs_REQ Read(global::GameProtocol.RESPONSE_EVENT_PURCHASE_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.RESPONSE_EVENT_PURCHASE_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.EventId = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.RESPONSE_EVENT_PURCHASE_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.RUNGACHA_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.RUNGACHA_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.RUNGACHA_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.bRollUpperLimit, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.itemId, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.cost, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.rollBonus, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.RUNGACHA_cs_REQ Read(global::GameProtocol.RUNGACHA_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.RUNGACHA_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.bRollUpperLimit = reader.ReadBoolean();
                    break;
                case 2:
                    instance.itemId = reader.ReadInt32();
                    break;
                case 3:
                    instance.cost = reader.ReadInt32();
                    break;
                case 4:
                    instance.rollBonus = reader.ReadBoolean();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.RUNGACHA_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SAVEWORLD_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SAVEWORLD_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SAVEWORLD_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.Info, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.LastCommitedCookie, writer);
        if (instance.ArmyCampInfo != null)
        {
            foreach (global::GameProtocol.MapObjectInfo item in instance.ArmyCampInfo)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SAVEWORLD_cs_REQ Read(global::GameProtocol.SAVEWORLD_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SAVEWORLD_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.Info = reader.ReadUInt64();
                    break;
                case 2:
                    instance.LastCommitedCookie = reader.ReadInt32();
                    break;
                case 3:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.ArmyCampInfo.Add(Read((global::GameProtocol.MapObjectInfo)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SAVEWORLD_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SEARCHENEMY_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SEARCHENEMY_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SEARCHENEMY_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.IsPve, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.EnemyId, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.EnemyServerId, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.LeagueLevel, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.DefenceGachaItemId, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.DefenceGachaType, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SEARCHENEMY_cs_REQ Read(global::GameProtocol.SEARCHENEMY_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SEARCHENEMY_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.IsPve = reader.ReadBoolean();
                    break;
                case 2:
                    instance.EnemyId = reader.ReadUInt64();
                    break;
                case 3:
                    instance.EnemyServerId = reader.ReadInt32();
                    break;
                case 4:
                    instance.LeagueLevel = reader.ReadInt32();
                    break;
                case 5:
                    instance.DefenceGachaItemId = reader.ReadInt32();
                    break;
                case 6:
                    instance.DefenceGachaType = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SEARCHENEMY_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SELLGACHAITEM_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SELLGACHAITEM_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SELLGACHAITEM_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.GachaId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ItemId, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ResourceType, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ReturnResourceValue, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SELLGACHAITEM_cs_REQ Read(global::GameProtocol.SELLGACHAITEM_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SELLGACHAITEM_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.GachaId = reader.ReadInt32();
                    break;
                case 2:
                    instance.ItemId = reader.ReadInt32();
                    break;
                case 3:
                    instance.ResourceType = reader.ReadInt32();
                    break;
                case 4:
                    instance.ReturnResourceValue = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SELLGACHAITEM_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SETCHECKSUMPVEMAP_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SETCHECKSUMPVEMAP_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SETCHECKSUMPVEMAP_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.pveMapId, writer);
        if (instance.checkSum != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(instance.checkSum, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SETCHECKSUMPVEMAP_cs_REQ Read(global::GameProtocol.SETCHECKSUMPVEMAP_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SETCHECKSUMPVEMAP_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.pveMapId = reader.ReadInt32();
                    break;
                case 2:
                    instance.checkSum = reader.ReadString();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SETCHECKSUMPVEMAP_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SHOPBUYITEM_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SHOPBUYITEM_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SHOPBUYITEM_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjType, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjId, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.RscType, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.BuyCount, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.IsGachaBuy, writer);
        if (instance.VisitorGachaCollectionList != null)
        {
            foreach (global::GameProtocol.GachaInfo item in instance.VisitorGachaCollectionList)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SHOPBUYITEM_cs_REQ Read(global::GameProtocol.SHOPBUYITEM_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SHOPBUYITEM_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.ObjType = reader.ReadInt32();
                    break;
                case 2:
                    instance.ObjId = reader.ReadInt32();
                    break;
                case 3:
                    instance.RscType = reader.ReadInt32();
                    break;
                case 4:
                    instance.BuyCount = reader.ReadInt32();
                    break;
                case 5:
                    instance.IsGachaBuy = reader.ReadBoolean();
                    break;
                case 6:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.VisitorGachaCollectionList.Add(Read((global::GameProtocol.GachaInfo)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SHOPBUYITEM_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.STARTPVEWAR_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.STARTPVEWAR_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.STARTPVEWAR_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.cBaseSequence, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.STARTPVEWAR_cs_REQ Read(global::GameProtocol.STARTPVEWAR_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.STARTPVEWAR_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.cBaseSequence = reader.ReadUInt64();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.STARTPVEWAR_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.STARTWAR_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.STARTWAR_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.STARTWAR_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.eforcetotal, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.STARTWAR_cs_REQ Read(global::GameProtocol.STARTWAR_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.STARTWAR_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.eforcetotal = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.STARTWAR_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.START_TYPE_CHANGE_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.START_TYPE_CHANGE_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.START_TYPE_CHANGE_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.startType, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.START_TYPE_CHANGE_cs_REQ Read(global::GameProtocol.START_TYPE_CHANGE_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.START_TYPE_CHANGE_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.startType = reader.ReadUInt64();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.START_TYPE_CHANGE_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.START_TYPE_REQUEST_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.START_TYPE_REQUEST_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.START_TYPE_REQUEST_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.bIsLowerVersion, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.platformType, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.START_TYPE_REQUEST_cs_REQ Read(global::GameProtocol.START_TYPE_REQUEST_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.START_TYPE_REQUEST_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.bIsLowerVersion = reader.ReadBoolean();
                    break;
                case 2:
                    instance.platformType = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.START_TYPE_REQUEST_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.TILTMAINSIGHT_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.TILTMAINSIGHT_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.TILTMAINSIGHT_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.TiltCount, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.TILTMAINSIGHT_cs_REQ Read(global::GameProtocol.TILTMAINSIGHT_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.TILTMAINSIGHT_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.TiltCount = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.TILTMAINSIGHT_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.UNITEQUIP_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.UNITEQUIP_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.UNITEQUIP_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.SubId, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.SubType, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.GachaItemId1, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.GachaItemId2, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.SubType2, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.SubId2, writer);
        if (instance.MultiResourceSiloList != null)
        {
            foreach (global::GameProtocol.ResourceSilo item in instance.MultiResourceSiloList)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.MultiResourceUnitList != null)
        {
            foreach (global::GameProtocol.UnitSetting item in instance.MultiResourceUnitList)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.SiloGold, writer);
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.SiloLumber, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.UNITEQUIP_cs_REQ Read(global::GameProtocol.UNITEQUIP_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.UNITEQUIP_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.Id = reader.ReadInt32();
                    break;
                case 2:
                    instance.SubId = reader.ReadInt32();
                    break;
                case 3:
                    instance.SubType = reader.ReadInt32();
                    break;
                case 4:
                    instance.GachaItemId1 = reader.ReadInt32();
                    break;
                case 5:
                    instance.GachaItemId2 = reader.ReadInt32();
                    break;
                case 6:
                    instance.SubType2 = reader.ReadInt32();
                    break;
                case 7:
                    instance.SubId2 = reader.ReadInt32();
                    break;
                case 8:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.MultiResourceSiloList.Add(Read((global::GameProtocol.ResourceSilo)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 9:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.MultiResourceUnitList.Add(Read((global::GameProtocol.UnitSetting)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 10:
                    instance.SiloGold = reader.ReadInt32();
                    break;
                case 11:
                    instance.SiloLumber = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.UNITEQUIP_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.UNITMOVE_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.UNITMOVE_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.UNITMOVE_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.TargetId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjType, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.ObjId, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.PosX, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.PosY, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.TargetObjectId, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.UNITMOVE_cs_REQ Read(global::GameProtocol.UNITMOVE_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.UNITMOVE_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.TargetId = reader.ReadInt32();
                    break;
                case 2:
                    instance.ObjType = reader.ReadInt32();
                    break;
                case 3:
                    instance.ObjId = reader.ReadUInt64();
                    break;
                case 4:
                    instance.PosX = reader.ReadInt32();
                    break;
                case 5:
                    instance.PosY = reader.ReadInt32();
                    break;
                case 6:
                    instance.TargetObjectId = reader.ReadUInt64();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.UNITMOVE_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.UNIT_BUILD_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.UNIT_BUILD_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.UNIT_BUILD_cs_REQ), ((object)instance).GetType());
        if (instance.VisitorGachaCollectionList != null)
        {
            foreach (global::GameProtocol.GachaInfo item in instance.VisitorGachaCollectionList)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.WaitResourceCount, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.BarrackResourceCount, writer);
        if (instance.UseUnitList != null)
        {
            foreach (global::GameProtocol.UnitUseList item in instance.UseUnitList)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.FacilityId, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.FacilityType, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.UNIT_BUILD_cs_REQ Read(global::GameProtocol.UNIT_BUILD_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.UNIT_BUILD_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.VisitorGachaCollectionList.Add(Read((global::GameProtocol.GachaInfo)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 2:
                    instance.WaitResourceCount = reader.ReadInt32();
                    break;
                case 3:
                    instance.BarrackResourceCount = reader.ReadInt32();
                    break;
                case 4:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.UseUnitList.Add(Read((global::GameProtocol.UnitUseList)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 5:
                    instance.FacilityId = reader.ReadInt32();
                    break;
                case 6:
                    instance.FacilityType = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.UNIT_BUILD_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.UNKNOWNERRORCODE_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.UNKNOWNERRORCODE_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.UNKNOWNERRORCODE_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ErrorCode, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.UNKNOWNERRORCODE_cs_REQ Read(global::GameProtocol.UNKNOWNERRORCODE_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.UNKNOWNERRORCODE_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.ErrorCode = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.UNKNOWNERRORCODE_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.UPGRADEBUILDING_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.UPGRADEBUILDING_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.UPGRADEBUILDING_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.Id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.FinalLevel, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjType, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.RscType, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.AddGachaGem, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.AddGold, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.AddWood, writer);
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UseGem, writer);
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UseResourceType, writer);
        if (instance.VisitorGachaCollectionList != null)
        {
            foreach (global::GameProtocol.GachaInfo item in instance.VisitorGachaCollectionList)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.UPGRADEBUILDING_cs_REQ Read(global::GameProtocol.UPGRADEBUILDING_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.UPGRADEBUILDING_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.Id = reader.ReadUInt64();
                    break;
                case 2:
                    instance.FinalLevel = reader.ReadInt32();
                    break;
                case 3:
                    instance.ObjType = reader.ReadInt32();
                    break;
                case 4:
                    instance.RscType = reader.ReadInt32();
                    break;
                case 5:
                    instance.AddGachaGem = reader.ReadInt32();
                    break;
                case 6:
                    instance.AddGold = reader.ReadInt32();
                    break;
                case 7:
                    instance.AddWood = reader.ReadInt32();
                    break;
                case 8:
                    instance.UseGem = reader.ReadInt32();
                    break;
                case 9:
                    instance.UseResourceType = reader.ReadInt32();
                    break;
                case 10:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.VisitorGachaCollectionList.Add(Read((global::GameProtocol.GachaInfo)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.UPGRADEBUILDING_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.UPGRADEGACHAITEM_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.UPGRADEGACHAITEM_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.UPGRADEGACHAITEM_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjType, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.AddGold, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.ReduceAddTime, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ReduceGem, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UseResourceType, writer);
        if (instance.VisitorGachaCollectionList != null)
        {
            foreach (global::GameProtocol.GachaInfo item in instance.VisitorGachaCollectionList)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UseGachaId1, writer);
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UseGachaType1, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.UPGRADEGACHAITEM_cs_REQ Read(global::GameProtocol.UPGRADEGACHAITEM_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.UPGRADEGACHAITEM_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.Id = reader.ReadInt32();
                    break;
                case 2:
                    instance.ObjType = reader.ReadInt32();
                    break;
                case 3:
                    instance.AddGold = reader.ReadInt32();
                    break;
                case 4:
                    instance.ReduceAddTime = reader.ReadBoolean();
                    break;
                case 5:
                    instance.ReduceGem = reader.ReadInt32();
                    break;
                case 6:
                    instance.UseResourceType = reader.ReadInt32();
                    break;
                case 7:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.VisitorGachaCollectionList.Add(Read((global::GameProtocol.GachaInfo)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 8:
                    instance.UseGachaId1 = reader.ReadInt32();
                    break;
                case 9:
                    instance.UseGachaType1 = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.UPGRADEGACHAITEM_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.UPGRADEMULTIWALL_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.UPGRADEMULTIWALL_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.UPGRADEMULTIWALL_cs_REQ), ((object)instance).GetType());
        if (instance.LevelUpList != null)
        {
            foreach (System.Int32 item in instance.LevelUpList)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(item, writer);
            }
        }
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UpgradeObjType, writer);
        if (instance.VisitorGachaCollectionList != null)
        {
            foreach (global::GameProtocol.GachaInfo item in instance.VisitorGachaCollectionList)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UseResourceType, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UseGold, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UseWood, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.UPGRADEMULTIWALL_cs_REQ Read(global::GameProtocol.UPGRADEMULTIWALL_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.UPGRADEMULTIWALL_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    if (reader.WireType == WireType.String)
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader)) instance.LevelUpList.Add(reader.ReadInt32());
                        ProtoReader.EndSubItem(token, reader);
                    }
                    else
                        instance.LevelUpList.Add(reader.ReadInt32());
                    break;
                case 2:
                    instance.UpgradeObjType = reader.ReadInt32();
                    break;
                case 3:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.VisitorGachaCollectionList.Add(Read((global::GameProtocol.GachaInfo)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 4:
                    instance.UseResourceType = reader.ReadInt32();
                    break;
                case 5:
                    instance.UseGold = reader.ReadInt32();
                    break;
                case 6:
                    instance.UseWood = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.UPGRADEMULTIWALL_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.UPGRADE_BUILDING_ENCHANT_ITEM_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.UPGRADE_BUILDING_ENCHANT_ITEM_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.UPGRADE_BUILDING_ENCHANT_ITEM_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.BuildingEnchantItemId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Index, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.EnchantType, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ReduceGem, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ResourceType, writer);
        if (instance.VisitorGachaCollectionList != null)
        {
            foreach (global::GameProtocol.GachaInfo item in instance.VisitorGachaCollectionList)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.UPGRADE_BUILDING_ENCHANT_ITEM_cs_REQ Read(global::GameProtocol.UPGRADE_BUILDING_ENCHANT_ITEM_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.UPGRADE_BUILDING_ENCHANT_ITEM_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.BuildingEnchantItemId = reader.ReadInt32();
                    break;
                case 2:
                    instance.Index = reader.ReadInt32();
                    break;
                case 3:
                    instance.EnchantType = reader.ReadInt32();
                    break;
                case 4:
                    instance.ReduceGem = reader.ReadInt32();
                    break;
                case 5:
                    instance.ResourceType = reader.ReadInt32();
                    break;
                case 6:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.VisitorGachaCollectionList.Add(Read((global::GameProtocol.GachaInfo)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.UPGRADE_BUILDING_ENCHANT_ITEM_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.USER_LEAGUELIST_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.USER_LEAGUELIST_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.USER_LEAGUELIST_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.LeagueId, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.USER_LEAGUELIST_cs_REQ Read(global::GameProtocol.USER_LEAGUELIST_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.USER_LEAGUELIST_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.LeagueId = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.USER_LEAGUELIST_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.VISITFRIEND_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.VISITFRIEND_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.VISITFRIEND_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.UserDbKey, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.VISITFRIEND_cs_REQ Read(global::GameProtocol.VISITFRIEND_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.VISITFRIEND_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.UserDbKey = reader.ReadUInt64();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.VISITFRIEND_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.EQUIPBUILDINGENCHANTGACHAITEM_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.EQUIPBUILDINGENCHANTGACHAITEM_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.EQUIPBUILDINGENCHANTGACHAITEM_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.EnchantItemId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.DetachItemId, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjId, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjType, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.EQUIPBUILDINGENCHANTGACHAITEM_cs_REQ Read(global::GameProtocol.EQUIPBUILDINGENCHANTGACHAITEM_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.EQUIPBUILDINGENCHANTGACHAITEM_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.EnchantItemId = reader.ReadInt32();
                    break;
                case 2:
                    instance.DetachItemId = reader.ReadInt32();
                    break;
                case 3:
                    instance.ObjId = reader.ReadInt32();
                    break;
                case 4:
                    instance.ObjType = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.EQUIPBUILDINGENCHANTGACHAITEM_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SEARCHCHESTITEM_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SEARCHCHESTITEM_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SEARCHCHESTITEM_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ItemLevel, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SEARCHCHESTITEM_cs_REQ Read(global::GameProtocol.SEARCHCHESTITEM_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SEARCHCHESTITEM_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.ItemLevel = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SEARCHCHESTITEM_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.ENDWARREWARD_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.ENDWARREWARD_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.ENDWARREWARD_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.AttackerId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.DefenderId, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.ENDWARREWARD_cs_REQ Read(global::GameProtocol.ENDWARREWARD_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.ENDWARREWARD_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.AttackerId = reader.ReadUInt64();
                    break;
                case 2:
                    instance.DefenderId = reader.ReadUInt64();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.ENDWARREWARD_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.STARTEMULATEBATTLE_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.STARTEMULATEBATTLE_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.STARTEMULATEBATTLE_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.PlayerDbKey, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.STARTEMULATEBATTLE_cs_REQ Read(global::GameProtocol.STARTEMULATEBATTLE_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.STARTEMULATEBATTLE_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.PlayerDbKey = reader.ReadUInt64();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.STARTEMULATEBATTLE_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.PURCHASESTART_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.PURCHASESTART_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.PURCHASESTART_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Type, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.PURCHASESTART_cs_REQ Read(global::GameProtocol.PURCHASESTART_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.PURCHASESTART_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.Type = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.PURCHASESTART_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.GUILDJOININFO_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.GUILDJOININFO_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.GUILDJOININFO_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.GuildId, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.GUILDJOININFO_cs_REQ Read(global::GameProtocol.GUILDJOININFO_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GUILDJOININFO_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.GuildId = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GUILDJOININFO_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.UNITPRODUCECOUNT_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.UNITPRODUCECOUNT_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.UNITPRODUCECOUNT_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Count, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.UNITPRODUCECOUNT_cs_REQ Read(global::GameProtocol.UNITPRODUCECOUNT_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.UNITPRODUCECOUNT_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.Id = reader.ReadInt32();
                    break;
                case 2:
                    instance.Count = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.UNITPRODUCECOUNT_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.HEROBUFFWITHDRAW_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.HEROBUFFWITHDRAW_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.HEROBUFFWITHDRAW_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.HeroType, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.HeroId, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Index, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Count, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.BuffType, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.HEROBUFFWITHDRAW_cs_REQ Read(global::GameProtocol.HEROBUFFWITHDRAW_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.HEROBUFFWITHDRAW_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.HeroType = reader.ReadInt32();
                    break;
                case 2:
                    instance.HeroId = reader.ReadUInt64();
                    break;
                case 3:
                    instance.Index = reader.ReadInt32();
                    break;
                case 4:
                    instance.Count = reader.ReadInt32();
                    break;
                case 5:
                    instance.BuffType = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.HEROBUFFWITHDRAW_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.DOWNENCHANT_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.DOWNENCHANT_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.DOWNENCHANT_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ItemId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UseCash, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.MaterialId, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UseGold, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UseWood, writer);
        if (instance.VisitorGachaCollectionList != null)
        {
            foreach (global::GameProtocol.GachaInfo item in instance.VisitorGachaCollectionList)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.DOWNENCHANT_cs_REQ Read(global::GameProtocol.DOWNENCHANT_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.DOWNENCHANT_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.ItemId = reader.ReadInt32();
                    break;
                case 2:
                    instance.UseCash = reader.ReadInt32();
                    break;
                case 3:
                    instance.MaterialId = reader.ReadInt32();
                    break;
                case 4:
                    instance.UseGold = reader.ReadInt32();
                    break;
                case 5:
                    instance.UseWood = reader.ReadInt32();
                    break;
                case 6:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.VisitorGachaCollectionList.Add(Read((global::GameProtocol.GachaInfo)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.DOWNENCHANT_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.ENCHANTITEM_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.ENCHANTITEM_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.ENCHANTITEM_cs_REQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.TargetId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.MaterialId, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.SecondMaterialId, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UseCash, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UseGold, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.ENCHANTITEM_cs_REQ Read(global::GameProtocol.ENCHANTITEM_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.ENCHANTITEM_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.TargetId = reader.ReadUInt64();
                    break;
                case 2:
                    instance.MaterialId = reader.ReadUInt64();
                    break;
                case 3:
                    instance.SecondMaterialId = reader.ReadUInt64();
                    break;
                case 4:
                    instance.UseCash = reader.ReadInt32();
                    break;
                case 5:
                    instance.UseGold = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.ENCHANTITEM_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.FRIENDSELECTED_cs_REQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.FRIENDSELECTED_cs_REQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.FRIENDSELECTED_cs_REQ), ((object)instance).GetType());
        if (instance.FriendId != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(instance.FriendId, writer);
        }
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Platform, writer);
        if (instance.AppName != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(instance.AppName, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.FRIENDSELECTED_cs_REQ Read(global::GameProtocol.FRIENDSELECTED_cs_REQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.FRIENDSELECTED_cs_REQ(), reader);
            switch (num)
            {
                case 1:
                    instance.FriendId = reader.ReadString();
                    break;
                case 2:
                    instance.Platform = reader.ReadInt32();
                    break;
                case 3:
                    instance.AppName = reader.ReadString();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.FRIENDSELECTED_cs_REQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNBattleListResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNBattleListResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNBattleListResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.isAttacker, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.unreadBattle, writer);
        if (instance.battleInfo != null)
        {
            foreach (global::GameProtocol.SNBattleListResponse.battleInfoRecord item in instance.battleInfo)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNBattleListResponse Read(global::GameProtocol.SNBattleListResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNBattleListResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.isAttacker = reader.ReadBoolean();
                    break;
                case 2:
                    instance.unreadBattle = reader.ReadInt32();
                    break;
                case 3:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.battleInfo.Add(Read((global::GameProtocol.SNBattleListResponse.battleInfoRecord)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNBattleListResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNPacketBuildBuildingResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNPacketBuildBuildingResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNPacketBuildBuildingResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.objectId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.errorCode, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.ownerAccountId, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.level, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.robotStorageUniqueId, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNPacketBuildBuildingResponse Read(global::GameProtocol.SNPacketBuildBuildingResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNPacketBuildBuildingResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.objectId = reader.ReadUInt64();
                    break;
                case 2:
                    instance.errorCode = reader.ReadInt32();
                    break;
                case 3:
                    instance.ownerAccountId = reader.ReadUInt64();
                    break;
                case 4:
                    instance.level = reader.ReadInt32();
                    break;
                case 5:
                    instance.robotStorageUniqueId = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNPacketBuildBuildingResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNPacketBuildEnd instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNPacketBuildEnd)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNPacketBuildEnd), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.objectUniqueId, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNPacketBuildEnd Read(global::GameProtocol.SNPacketBuildEnd instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNPacketBuildEnd(), reader);
            switch (num)
            {
                case 1:
                    instance.objectUniqueId = reader.ReadUInt64();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNPacketBuildEnd(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNPacketUpgradeEnd instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNPacketUpgradeEnd)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNPacketUpgradeEnd), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.objectUniqueId, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNPacketUpgradeEnd Read(global::GameProtocol.SNPacketUpgradeEnd instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNPacketUpgradeEnd(), reader);
            switch (num)
            {
                case 1:
                    instance.objectUniqueId = reader.ReadUInt64();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNPacketUpgradeEnd(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNPacketUpgradeUnitResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNPacketUpgradeUnitResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNPacketUpgradeUnitResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.errorCode, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNPacketUpgradeUnitResponse Read(global::GameProtocol.SNPacketUpgradeUnitResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNPacketUpgradeUnitResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.errorCode = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNPacketUpgradeUnitResponse(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNPlayer instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNPlayer)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNPlayer), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.pveModeCode, writer);
        if (instance.nick != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(instance.nick, writer);
        }
        if (instance.shopCoolTimes != null)
        {
            foreach (global::GameProtocol.SNPlayer.shopCoolTimesRecord item in instance.shopCoolTimes)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.info != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            SubItemToken token4 = ProtoWriter.StartSubItem(instance.info, writer);
            Write(instance.info, writer);
            ProtoWriter.EndSubItem(token4, writer);
        }
        if (instance.query != null)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            SubItemToken token5 = ProtoWriter.StartSubItem(instance.query, writer);
            Write(instance.query, writer);
            ProtoWriter.EndSubItem(token5, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNPlayer Read(global::GameProtocol.SNPlayer instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNPlayer(), reader);
            switch (num)
            {
                case 1:
                    instance.pveModeCode = reader.ReadInt32();
                    break;
                case 2:
                    instance.nick = reader.ReadString();
                    break;
                case 3:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.shopCoolTimes.Add(Read((global::GameProtocol.SNPlayer.shopCoolTimesRecord)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 4:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.info = Read(instance.info, reader);
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 5:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.query = Read(instance.query, reader);
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNPlayer(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SRegisterFriendResponse instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SRegisterFriendResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SRegisterFriendResponse), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.Ret, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SRegisterFriendResponse Read(global::GameProtocol.SRegisterFriendResponse instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SRegisterFriendResponse(), reader);
            switch (num)
            {
                case 1:
                    instance.Ret = (global::GameProtocol.RET)reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SRegisterFriendResponse(), reader);
        return instance;
    }

    private static void WriteEnvelopeItem(global::GameMessages.ServerTimeSync instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameMessages.ServerTimeSync)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameMessages.ServerTimeSync), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.ServerTime, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Hour, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Minute, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameMessages.ServerTimeSync ReadEnvelopeItem(global::GameMessages.ServerTimeSync instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameMessages.ServerTimeSync(), reader);
            switch (num)
            {
                case 1:
                    instance.ServerTime = reader.ReadUInt64();
                    break;
                case 2:
                    instance.Hour = reader.ReadInt32();
                    break;
                case 3:
                    instance.Minute = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameMessages.ServerTimeSync(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SEndWarResultResponse.ConsumedHeroRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SEndWarResultResponse.ConsumedHeroRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SEndWarResultResponse.ConsumedHeroRecord), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.GachaitemId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.HpPoint, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Exp, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Level, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SEndWarResultResponse.ConsumedHeroRecord Read(global::GameProtocol.SEndWarResultResponse.ConsumedHeroRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SEndWarResultResponse.ConsumedHeroRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.GachaitemId = reader.ReadInt32();
                    break;
                case 2:
                    instance.HpPoint = reader.ReadInt32();
                    break;
                case 3:
                    instance.Exp = reader.ReadInt32();
                    break;
                case 4:
                    instance.Level = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SEndWarResultResponse.ConsumedHeroRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SEndWarResultResponse.BuildingsRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SEndWarResultResponse.BuildingsRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SEndWarResultResponse.BuildingsRecord), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Objtype, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.LocInfoCnt, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SEndWarResultResponse.BuildingsRecord Read(global::GameProtocol.SEndWarResultResponse.BuildingsRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SEndWarResultResponse.BuildingsRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.Objtype = reader.ReadInt32();
                    break;
                case 2:
                    instance.LocInfoCnt = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SEndWarResultResponse.BuildingsRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SFriendListResponse.FriendsRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SFriendListResponse.FriendsRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SFriendListResponse.FriendsRecord), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.Userdbkey, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SFriendListResponse.FriendsRecord Read(global::GameProtocol.SFriendListResponse.FriendsRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SFriendListResponse.FriendsRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.Userdbkey = reader.ReadUInt64();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SFriendListResponse.FriendsRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNBuildingWithdrawResponse.listNewInventoryItemRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNBuildingWithdrawResponse.listNewInventoryItemRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNBuildingWithdrawResponse.listNewInventoryItemRecord), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.nGachaUID, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.nKind, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.nType, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.nLevel, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.nX, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNBuildingWithdrawResponse.listNewInventoryItemRecord Read(global::GameProtocol.SNBuildingWithdrawResponse.listNewInventoryItemRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNBuildingWithdrawResponse.listNewInventoryItemRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.nGachaUID = reader.ReadInt32();
                    break;
                case 2:
                    instance.nKind = reader.ReadInt32();
                    break;
                case 3:
                    instance.nType = reader.ReadInt32();
                    break;
                case 4:
                    instance.nLevel = reader.ReadInt32();
                    break;
                case 5:
                    instance.nX = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNBuildingWithdrawResponse.listNewInventoryItemRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNChangeAIObjectResponse.RewardItemsRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNChangeAIObjectResponse.RewardItemsRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNChangeAIObjectResponse.RewardItemsRecord), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ItemObjectId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ItemObjectGroup, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ItemObjectType, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ItemObjectTypeVariable, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ItemCount, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNChangeAIObjectResponse.RewardItemsRecord Read(global::GameProtocol.SNChangeAIObjectResponse.RewardItemsRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNChangeAIObjectResponse.RewardItemsRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.ItemObjectId = reader.ReadInt32();
                    break;
                case 2:
                    instance.ItemObjectGroup = reader.ReadInt32();
                    break;
                case 3:
                    instance.ItemObjectType = reader.ReadInt32();
                    break;
                case 4:
                    instance.ItemObjectTypeVariable = reader.ReadInt32();
                    break;
                case 5:
                    instance.ItemCount = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNChangeAIObjectResponse.RewardItemsRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNDefenseResultResponse.SNDefenceResult instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNDefenseResultResponse.SNDefenceResult)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNDefenseResultResponse.SNDefenceResult), ((object)instance).GetType());
        if (instance.nAttackerId != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(instance.nAttackerId, writer);
        }
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.nAttackerName, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.nBuildingType, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.nHonor, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.nDurabilityAtack, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.nTime, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNDefenseResultResponse.SNDefenceResult Read(global::GameProtocol.SNDefenseResultResponse.SNDefenceResult instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNDefenseResultResponse.SNDefenceResult(), reader);
            switch (num)
            {
                case 1:
                    instance.nAttackerId = reader.ReadString();
                    break;
                case 2:
                    instance.nAttackerName = reader.ReadInt32();
                    break;
                case 3:
                    instance.nBuildingType = reader.ReadInt32();
                    break;
                case 4:
                    instance.nHonor = reader.ReadInt32();
                    break;
                case 5:
                    instance.nDurabilityAtack = reader.ReadInt32();
                    break;
                case 6:
                    instance.nTime = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNDefenseResultResponse.SNDefenceResult(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNDirectEventListResponse.Event instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNDirectEventListResponse.Event)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNDirectEventListResponse.Event), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.EventId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.StartTime, writer);
        if (instance.Reward_1 != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(instance.Reward_1, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNDirectEventListResponse.Event Read(global::GameProtocol.SNDirectEventListResponse.Event instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNDirectEventListResponse.Event(), reader);
            switch (num)
            {
                case 1:
                    instance.EventId = reader.ReadInt32();
                    break;
                case 2:
                    instance.StartTime = reader.ReadInt32();
                    break;
                case 3:
                    instance.Reward_1 = reader.ReadString();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNDirectEventListResponse.Event(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNDirectEventListResponse.LoginComboReward instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNDirectEventListResponse.LoginComboReward)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNDirectEventListResponse.LoginComboReward), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.RewardType, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Point, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Category, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ResourceName, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjectType, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNDirectEventListResponse.LoginComboReward Read(global::GameProtocol.SNDirectEventListResponse.LoginComboReward instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNDirectEventListResponse.LoginComboReward(), reader);
            switch (num)
            {
                case 1:
                    instance.RewardType = reader.ReadInt32();
                    break;
                case 2:
                    instance.Point = reader.ReadInt32();
                    break;
                case 3:
                    instance.Category = reader.ReadInt32();
                    break;
                case 4:
                    instance.ResourceName = reader.ReadInt32();
                    break;
                case 5:
                    instance.ObjectType = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNDirectEventListResponse.LoginComboReward(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNDirectEventListResponse.ShopDc instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNDirectEventListResponse.ShopDc)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNDirectEventListResponse.ShopDc), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjectType, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNDirectEventListResponse.ShopDc Read(global::GameProtocol.SNDirectEventListResponse.ShopDc instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNDirectEventListResponse.ShopDc(), reader);
            switch (num)
            {
                case 1:
                    instance.ObjectType = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNDirectEventListResponse.ShopDc(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.__PVE_PLAYER_DATA__ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.__PVE_PLAYER_DATA__)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.__PVE_PLAYER_DATA__), ((object)instance).GetType());
        if (instance.m_stListBuildingInfo != null)
        {
            foreach (global::GameProtocol.__PVE_BUILDING_DATA__ item in instance.m_stListBuildingInfo)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.m_stListPveObjectInfo != null)
        {
            foreach (global::GameProtocol.__PVE_BUILDING_DATA__ item in instance.m_stListPveObjectInfo)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.m_iOwnerPID, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.m_iOwnerPlayerLevel, writer);
        if (instance.m_strOwnerPlayerName != null)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(instance.m_strOwnerPlayerName, writer);
        }
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.m_iOwnerPlayerRP, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.__PVE_PLAYER_DATA__ Read(global::GameProtocol.__PVE_PLAYER_DATA__ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.__PVE_PLAYER_DATA__(), reader);
            switch (num)
            {
                case 1:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.m_stListBuildingInfo.Add(Read((global::GameProtocol.__PVE_BUILDING_DATA__)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 2:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.m_stListPveObjectInfo.Add(Read((global::GameProtocol.__PVE_BUILDING_DATA__)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 3:
                    instance.m_iOwnerPID = reader.ReadUInt64();
                    break;
                case 4:
                    instance.m_iOwnerPlayerLevel = reader.ReadInt32();
                    break;
                case 5:
                    instance.m_strOwnerPlayerName = reader.ReadString();
                    break;
                case 6:
                    instance.m_iOwnerPlayerRP = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.__PVE_PLAYER_DATA__(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RESULT_RES.m_stListPveAdviceItemDataRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RESULT_RES.m_stListPveAdviceItemDataRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RESULT_RES.m_stListPveAdviceItemDataRecord), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.m_iItemSerialID, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.m_iTargetObjectID, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RESULT_RES.m_stListPveAdviceItemDataRecord Read(global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RESULT_RES.m_stListPveAdviceItemDataRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RESULT_RES.m_stListPveAdviceItemDataRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.m_iItemSerialID = reader.ReadInt32();
                    break;
                case 2:
                    instance.m_iTargetObjectID = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RESULT_RES.m_stListPveAdviceItemDataRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RESULT_RES.m_stListAcquiredBuildingTypeRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RESULT_RES.m_stListAcquiredBuildingTypeRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RESULT_RES.m_stListAcquiredBuildingTypeRecord), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.m_enAcquiredBuildingTypeId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.m_iAcquiredBuildingTypeCnt, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RESULT_RES.m_stListAcquiredBuildingTypeRecord Read(global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RESULT_RES.m_stListAcquiredBuildingTypeRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RESULT_RES.m_stListAcquiredBuildingTypeRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.m_enAcquiredBuildingTypeId = reader.ReadInt32();
                    break;
                case 2:
                    instance.m_iAcquiredBuildingTypeCnt = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RESULT_RES.m_stListAcquiredBuildingTypeRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RESULT_RES.m_stListEndPveWarHeroRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RESULT_RES.m_stListEndPveWarHeroRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RESULT_RES.m_stListEndPveWarHeroRecord), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.m_iGachaItemID, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.m_iLevel, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.m_iExp, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RESULT_RES.m_stListEndPveWarHeroRecord Read(global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RESULT_RES.m_stListEndPveWarHeroRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RESULT_RES.m_stListEndPveWarHeroRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.m_iGachaItemID = reader.ReadInt32();
                    break;
                case 2:
                    instance.m_iLevel = reader.ReadInt32();
                    break;
                case 3:
                    instance.m_iExp = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RESULT_RES.m_stListEndPveWarHeroRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RESULT_RES.m_stGetChestItemInfoRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RESULT_RES.m_stGetChestItemInfoRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RESULT_RES.m_stGetChestItemInfoRecord), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.m_enKind, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.m_iSerialID, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.m_enGroup, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.m_iLevel, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.m_iObjid, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RESULT_RES.m_stGetChestItemInfoRecord Read(global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RESULT_RES.m_stGetChestItemInfoRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RESULT_RES.m_stGetChestItemInfoRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.m_enKind = reader.ReadInt32();
                    break;
                case 2:
                    instance.m_iSerialID = reader.ReadInt32();
                    break;
                case 3:
                    instance.m_enGroup = reader.ReadInt32();
                    break;
                case 4:
                    instance.m_iLevel = reader.ReadInt32();
                    break;
                case 5:
                    instance.m_iObjid = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RESULT_RES.m_stGetChestItemInfoRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNEndUpgradeBuildingResponse.ArmyCampFullIDRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNEndUpgradeBuildingResponse.ArmyCampFullIDRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNEndUpgradeBuildingResponse.ArmyCampFullIDRecord), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ArmyCampFullID, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ArmyCampTid, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.RemainedTime, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ArmyCampState, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNEndUpgradeBuildingResponse.ArmyCampFullIDRecord Read(global::GameProtocol.SNEndUpgradeBuildingResponse.ArmyCampFullIDRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNEndUpgradeBuildingResponse.ArmyCampFullIDRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.ArmyCampFullID = reader.ReadInt32();
                    break;
                case 2:
                    instance.ArmyCampTid = reader.ReadInt32();
                    break;
                case 3:
                    instance.RemainedTime = reader.ReadInt32();
                    break;
                case 4:
                    instance.ArmyCampState = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNEndUpgradeBuildingResponse.ArmyCampFullIDRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNEndUpgradeBuildingResponse.InvenItemFullIdRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNEndUpgradeBuildingResponse.InvenItemFullIdRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNEndUpgradeBuildingResponse.InvenItemFullIdRecord), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.InvenItemFullId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.InvenItemExp, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNEndUpgradeBuildingResponse.InvenItemFullIdRecord Read(global::GameProtocol.SNEndUpgradeBuildingResponse.InvenItemFullIdRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNEndUpgradeBuildingResponse.InvenItemFullIdRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.InvenItemFullId = reader.ReadInt32();
                    break;
                case 2:
                    instance.InvenItemExp = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNEndUpgradeBuildingResponse.InvenItemFullIdRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNEndUpgradeBuildingResponse.ProducingReqRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNEndUpgradeBuildingResponse.ProducingReqRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNEndUpgradeBuildingResponse.ProducingReqRecord), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.TroopFullID, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.TroopID, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ProductionTime, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNEndUpgradeBuildingResponse.ProducingReqRecord Read(global::GameProtocol.SNEndUpgradeBuildingResponse.ProducingReqRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNEndUpgradeBuildingResponse.ProducingReqRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.TroopFullID = reader.ReadInt32();
                    break;
                case 2:
                    instance.TroopID = reader.ReadInt32();
                    break;
                case 3:
                    instance.ProductionTime = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNEndUpgradeBuildingResponse.ProducingReqRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNEndWithdrawResponse.eGachaItemInfoRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNEndWithdrawResponse.eGachaItemInfoRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNEndWithdrawResponse.eGachaItemInfoRecord), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ItemAssetID, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ItemGroup, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ItemType, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.PileSerial, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.No, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNEndWithdrawResponse.eGachaItemInfoRecord Read(global::GameProtocol.SNEndWithdrawResponse.eGachaItemInfoRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNEndWithdrawResponse.eGachaItemInfoRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.ItemAssetID = reader.ReadInt32();
                    break;
                case 2:
                    instance.ItemGroup = reader.ReadInt32();
                    break;
                case 3:
                    instance.ItemType = reader.ReadInt32();
                    break;
                case 4:
                    instance.PileSerial = reader.ReadInt32();
                    break;
                case 5:
                    instance.No = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNEndWithdrawResponse.eGachaItemInfoRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.PROTOCOL_SN_GACHA_ITEM_LIST_SERVER_SEND.m_stListGachaItemRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.PROTOCOL_SN_GACHA_ITEM_LIST_SERVER_SEND.m_stListGachaItemRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.PROTOCOL_SN_GACHA_ITEM_LIST_SERVER_SEND.m_stListGachaItemRecord), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.m_bIsBonus, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.m_iSerialID, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.m_enGroup, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.m_enKind, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.m_iLevel, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.m_iObjid, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.PROTOCOL_SN_GACHA_ITEM_LIST_SERVER_SEND.m_stListGachaItemRecord Read(global::GameProtocol.PROTOCOL_SN_GACHA_ITEM_LIST_SERVER_SEND.m_stListGachaItemRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.PROTOCOL_SN_GACHA_ITEM_LIST_SERVER_SEND.m_stListGachaItemRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.m_bIsBonus = reader.ReadBoolean();
                    break;
                case 2:
                    instance.m_iSerialID = reader.ReadInt32();
                    break;
                case 3:
                    instance.m_enGroup = reader.ReadInt32();
                    break;
                case 4:
                    instance.m_enKind = reader.ReadInt32();
                    break;
                case 5:
                    instance.m_iLevel = reader.ReadInt32();
                    break;
                case 6:
                    instance.m_iObjid = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.PROTOCOL_SN_GACHA_ITEM_LIST_SERVER_SEND.m_stListGachaItemRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.__CLEAR_PVE_ATTACK_MAP_DATA__ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.__CLEAR_PVE_ATTACK_MAP_DATA__)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.__CLEAR_PVE_ATTACK_MAP_DATA__), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.m_iMaxGetGoldRate, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.m_iMaxStarsMine, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.m_iMaxStarsLumberMill, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.m_iMapId, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.__CLEAR_PVE_ATTACK_MAP_DATA__ Read(global::GameProtocol.__CLEAR_PVE_ATTACK_MAP_DATA__ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.__CLEAR_PVE_ATTACK_MAP_DATA__(), reader);
            switch (num)
            {
                case 1:
                    instance.m_iMaxGetGoldRate = reader.ReadInt32();
                    break;
                case 2:
                    instance.m_iMaxStarsMine = reader.ReadInt32();
                    break;
                case 3:
                    instance.m_iMaxStarsLumberMill = reader.ReadInt32();
                    break;
                case 4:
                    instance.m_iMapId = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.__CLEAR_PVE_ATTACK_MAP_DATA__(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNGetMyGuildLeagueResonse.ListRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNGetMyGuildLeagueResonse.ListRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNGetMyGuildLeagueResonse.ListRecord), ((object)instance).GetType());
        if (instance.Guild != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(instance.Guild, writer);
            Write(instance.Guild, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
        if (instance.Boss != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token2 = ProtoWriter.StartSubItem(instance.Boss, writer);
            Write(instance.Boss, writer);
            ProtoWriter.EndSubItem(token2, writer);
        }
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.MemberCnt, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Ranking, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ChangeRanking, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNGetMyGuildLeagueResonse.ListRecord Read(global::GameProtocol.SNGetMyGuildLeagueResonse.ListRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGetMyGuildLeagueResonse.ListRecord(), reader);
            switch (num)
            {
                case 1:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.Guild = Read(instance.Guild, reader);
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 2:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.Boss = Read(instance.Boss, reader);
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 3:
                    instance.MemberCnt = reader.ReadInt32();
                    break;
                case 4:
                    instance.Ranking = reader.ReadInt32();
                    break;
                case 5:
                    instance.ChangeRanking = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGetMyGuildLeagueResonse.ListRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNGradeUpGachaItemResponse.NewItemRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNGradeUpGachaItemResponse.NewItemRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNGradeUpGachaItemResponse.NewItemRecord), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ItemObjectId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ItemObjectGroup, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ItemObjectType, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ItemObjectTypeVariable, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNGradeUpGachaItemResponse.NewItemRecord Read(global::GameProtocol.SNGradeUpGachaItemResponse.NewItemRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGradeUpGachaItemResponse.NewItemRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.ItemObjectId = reader.ReadInt32();
                    break;
                case 2:
                    instance.ItemObjectGroup = reader.ReadInt32();
                    break;
                case 3:
                    instance.ItemObjectType = reader.ReadInt32();
                    break;
                case 4:
                    instance.ItemObjectTypeVariable = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGradeUpGachaItemResponse.NewItemRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNGuildCreateResponse.GuildMembersRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNGuildCreateResponse.GuildMembersRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNGuildCreateResponse.GuildMembersRecord), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.FullID, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjType, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.BuildingCnt, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNGuildCreateResponse.GuildMembersRecord Read(global::GameProtocol.SNGuildCreateResponse.GuildMembersRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildCreateResponse.GuildMembersRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.FullID = reader.ReadUInt64();
                    break;
                case 2:
                    instance.ObjType = reader.ReadInt32();
                    break;
                case 3:
                    instance.BuildingCnt = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildCreateResponse.GuildMembersRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.GuildInfo instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.GuildInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.GuildInfo), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.GuildID, writer);
        if (instance.GuildName != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(instance.GuildName, writer);
        }
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.LeaderID, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.JoinMethod, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.JoinCond, writer);
        if (instance.LeaderName != null)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            ProtoWriter.WriteString(instance.LeaderName, writer);
        }
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.CurrMembers, writer);
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.MaxMembers, writer);
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.TotalPower, writer);
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.AvgBuildLevels, writer);
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.LeagueType, writer);
        ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.GuildLevel, writer);
        ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.JoinConditionType, writer);
        ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.JoinMethodType, writer);
        ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.GuildInconType, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.GuildInfo Read(global::GameProtocol.GuildInfo instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GuildInfo(), reader);
            switch (num)
            {
                case 1:
                    instance.GuildID = reader.ReadInt32();
                    break;
                case 2:
                    instance.GuildName = reader.ReadString();
                    break;
                case 3:
                    instance.LeaderID = reader.ReadInt32();
                    break;
                case 4:
                    instance.JoinMethod = reader.ReadInt32();
                    break;
                case 5:
                    instance.JoinCond = reader.ReadInt32();
                    break;
                case 6:
                    instance.LeaderName = reader.ReadString();
                    break;
                case 7:
                    instance.CurrMembers = reader.ReadInt32();
                    break;
                case 8:
                    instance.MaxMembers = reader.ReadInt32();
                    break;
                case 9:
                    instance.TotalPower = reader.ReadInt32();
                    break;
                case 10:
                    instance.AvgBuildLevels = reader.ReadInt32();
                    break;
                case 11:
                    instance.LeagueType = reader.ReadInt32();
                    break;
                case 12:
                    instance.GuildLevel = reader.ReadInt32();
                    break;
                case 13:
                    instance.JoinConditionType = reader.ReadInt32();
                    break;
                case 14:
                    instance.JoinMethodType = reader.ReadInt32();
                    break;
                case 15:
                    instance.GuildInconType = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GuildInfo(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNGuildMemberListResponse.Member instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNGuildMemberListResponse.Member)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNGuildMemberListResponse.Member), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.MemberName, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.MemberID, writer);
        if (instance.MemberDBKey != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(instance.MemberDBKey, writer);
        }
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.MemberPos, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.BuildingCnt, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.TotalPower, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.MemberState, writer);
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.AvgBuildLevels, writer);
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.DailyDonateCredit, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNGuildMemberListResponse.Member Read(global::GameProtocol.SNGuildMemberListResponse.Member instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildMemberListResponse.Member(), reader);
            switch (num)
            {
                case 1:
                    instance.MemberName = reader.ReadInt32();
                    break;
                case 2:
                    instance.MemberID = reader.ReadInt32();
                    break;
                case 3:
                    instance.MemberDBKey = reader.ReadString();
                    break;
                case 4:
                    instance.MemberPos = reader.ReadUInt64();
                    break;
                case 5:
                    instance.BuildingCnt = reader.ReadInt32();
                    break;
                case 6:
                    instance.TotalPower = reader.ReadInt32();
                    break;
                case 7:
                    instance.MemberState = reader.ReadInt32();
                    break;
                case 8:
                    instance.AvgBuildLevels = reader.ReadInt32();
                    break;
                case 9:
                    instance.DailyDonateCredit = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildMemberListResponse.Member(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNGuildMessageListServerSend.SNGuildMessage instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNGuildMessageListServerSend.SNGuildMessage)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNGuildMessageListServerSend.SNGuildMessage), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.MsgType, writer);
        if (instance.Text != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(instance.Text, writer);
        }
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Time, writer);
        if (instance.Nickname != null)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(instance.Nickname, writer);
        }
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Category, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Title, writer);
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Grade, writer);
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjectId, writer);
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjectType, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNGuildMessageListServerSend.SNGuildMessage Read(global::GameProtocol.SNGuildMessageListServerSend.SNGuildMessage instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildMessageListServerSend.SNGuildMessage(), reader);
            switch (num)
            {
                case 1:
                    instance.Id = reader.ReadInt32();
                    break;
                case 2:
                    instance.MsgType = reader.ReadInt32();
                    break;
                case 3:
                    instance.Text = reader.ReadString();
                    break;
                case 4:
                    instance.Time = reader.ReadInt32();
                    break;
                case 5:
                    instance.Nickname = reader.ReadString();
                    break;
                case 6:
                    instance.Category = reader.ReadInt32();
                    break;
                case 7:
                    instance.Title = reader.ReadInt32();
                    break;
                case 8:
                    instance.Grade = reader.ReadInt32();
                    break;
                case 9:
                    instance.ObjectId = reader.ReadInt32();
                    break;
                case 10:
                    instance.ObjectType = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildMessageListServerSend.SNGuildMessage(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNGuildRandomListResponse.GuildsRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNGuildRandomListResponse.GuildsRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNGuildRandomListResponse.GuildsRecord), ((object)instance).GetType());
        if (instance.GuildName != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(instance.GuildName, writer);
        }
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.GuildID, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.LeaderID, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.JoinMethod, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.JoinCond, writer);
        if (instance.LeaderName != null)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            ProtoWriter.WriteString(instance.LeaderName, writer);
        }
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.CurrMembers, writer);
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.MaxMembers, writer);
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.TotalPower, writer);
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.AvgBuildLevels, writer);
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.LeagueType, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNGuildRandomListResponse.GuildsRecord Read(global::GameProtocol.SNGuildRandomListResponse.GuildsRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildRandomListResponse.GuildsRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.GuildName = reader.ReadString();
                    break;
                case 2:
                    instance.GuildID = reader.ReadInt32();
                    break;
                case 3:
                    instance.LeaderID = reader.ReadInt32();
                    break;
                case 4:
                    instance.JoinMethod = reader.ReadInt32();
                    break;
                case 5:
                    instance.JoinCond = reader.ReadInt32();
                    break;
                case 6:
                    instance.LeaderName = reader.ReadString();
                    break;
                case 7:
                    instance.CurrMembers = reader.ReadInt32();
                    break;
                case 8:
                    instance.MaxMembers = reader.ReadInt32();
                    break;
                case 9:
                    instance.TotalPower = reader.ReadInt32();
                    break;
                case 10:
                    instance.AvgBuildLevels = reader.ReadInt32();
                    break;
                case 11:
                    instance.LeagueType = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildRandomListResponse.GuildsRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.__n662bb6846ad57116d123d130 instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.__n662bb6846ad57116d123d130)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.__n662bb6846ad57116d123d130), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__n01ba4719c80b6fe911b091a7, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__ndbc1b4c900ffe48d575b5da5, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__ne52d9c508c502347344d8c07, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__n67586e98fad27da0b9968bc0, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__nca358758f6d27e6cf4527293, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__nbeead77994cf573341ec17b5, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__n084fed08b978af4d7d196a74, writer);
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__ne77b9a9ae9e30b0dbdb6f510, writer);
        if (instance.name != null)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
            ProtoWriter.WriteString(instance.name, writer);
        }
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__n2b4c342f5433ebe591a1da77, writer);
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.__ne7cf46a078fed4fafd0b5e3a, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.__n662bb6846ad57116d123d130 Read(global::GameProtocol.__n662bb6846ad57116d123d130 instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.__n662bb6846ad57116d123d130(), reader);
            switch (num)
            {
                case 1:
                    instance.__n01ba4719c80b6fe911b091a7 = reader.ReadInt32();
                    break;
                case 2:
                    instance.__ndbc1b4c900ffe48d575b5da5 = reader.ReadInt32();
                    break;
                case 3:
                    instance.__ne52d9c508c502347344d8c07 = reader.ReadInt32();
                    break;
                case 4:
                    instance.__n67586e98fad27da0b9968bc0 = reader.ReadInt32();
                    break;
                case 5:
                    instance.__nca358758f6d27e6cf4527293 = reader.ReadInt32();
                    break;
                case 6:
                    instance.__nbeead77994cf573341ec17b5 = reader.ReadInt32();
                    break;
                case 7:
                    instance.__n084fed08b978af4d7d196a74 = reader.ReadInt32();
                    break;
                case 8:
                    instance.__ne77b9a9ae9e30b0dbdb6f510 = reader.ReadInt32();
                    break;
                case 9:
                    instance.name = reader.ReadString();
                    break;
                case 10:
                    instance.__n2b4c342f5433ebe591a1da77 = reader.ReadInt32();
                    break;
                case 11:
                    instance.__ne7cf46a078fed4fafd0b5e3a = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.__n662bb6846ad57116d123d130(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNGuildSearchListResponse.GuildsRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNGuildSearchListResponse.GuildsRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNGuildSearchListResponse.GuildsRecord), ((object)instance).GetType());
        if (instance.GuildName != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(instance.GuildName, writer);
        }
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.GuildID, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.LeaderID, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.JoinMethod, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.JoinCond, writer);
        if (instance.LeaderName != null)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            ProtoWriter.WriteString(instance.LeaderName, writer);
        }
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.CurrMembers, writer);
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.MaxMembers, writer);
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.TotalPower, writer);
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.AvgBuildLevels, writer);
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.LeagueType, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNGuildSearchListResponse.GuildsRecord Read(global::GameProtocol.SNGuildSearchListResponse.GuildsRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildSearchListResponse.GuildsRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.GuildName = reader.ReadString();
                    break;
                case 2:
                    instance.GuildID = reader.ReadInt32();
                    break;
                case 3:
                    instance.LeaderID = reader.ReadInt32();
                    break;
                case 4:
                    instance.JoinMethod = reader.ReadInt32();
                    break;
                case 5:
                    instance.JoinCond = reader.ReadInt32();
                    break;
                case 6:
                    instance.LeaderName = reader.ReadString();
                    break;
                case 7:
                    instance.CurrMembers = reader.ReadInt32();
                    break;
                case 8:
                    instance.MaxMembers = reader.ReadInt32();
                    break;
                case 9:
                    instance.TotalPower = reader.ReadInt32();
                    break;
                case 10:
                    instance.AvgBuildLevels = reader.ReadInt32();
                    break;
                case 11:
                    instance.LeagueType = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGuildSearchListResponse.GuildsRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SilosCheck.SilosInfo instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SilosCheck.SilosInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SilosCheck.SilosInfo), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.objectid, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.objectype, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.counter, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SilosCheck.SilosInfo Read(global::GameProtocol.SilosCheck.SilosInfo instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SilosCheck.SilosInfo(), reader);
            switch (num)
            {
                case 1:
                    instance.objectid = reader.ReadUInt64();
                    break;
                case 2:
                    instance.objectype = reader.ReadInt32();
                    break;
                case 3:
                    instance.counter = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SilosCheck.SilosInfo(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.ObjectRespawnAction instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.ObjectRespawnAction)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.ObjectRespawnAction), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.objectID, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.worldID, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.spawnLeftSec, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.action, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.ObjectRespawnAction Read(global::GameProtocol.ObjectRespawnAction instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.ObjectRespawnAction(), reader);
            switch (num)
            {
                case 1:
                    instance.objectID = reader.ReadInt32();
                    break;
                case 2:
                    instance.worldID = reader.ReadInt32();
                    break;
                case 3:
                    instance.spawnLeftSec = reader.ReadInt32();
                    break;
                case 4:
                    instance.action = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.ObjectRespawnAction(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.UseTimeItemData instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.UseTimeItemData)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.UseTimeItemData), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.itemTimeIDX, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.expireTime, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.UseTimeItemData Read(global::GameProtocol.UseTimeItemData instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.UseTimeItemData(), reader);
            switch (num)
            {
                case 1:
                    instance.itemTimeIDX = reader.ReadInt32();
                    break;
                case 2:
                    instance.expireTime = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.UseTimeItemData(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.ObjProductItemData instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.ObjProductItemData)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.ObjProductItemData), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.targetAIObjectID, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.produceUnitInfo, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.extraUnitCount, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.ObjProductItemData Read(global::GameProtocol.ObjProductItemData instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.ObjProductItemData(), reader);
            switch (num)
            {
                case 1:
                    instance.targetAIObjectID = reader.ReadInt32();
                    break;
                case 2:
                    instance.produceUnitInfo = reader.ReadInt32();
                    break;
                case 3:
                    instance.extraUnitCount = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.ObjProductItemData(), reader);
        return instance;
    }

    private static void Write(global::GameMessages.Attributes instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameMessages.Attributes)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameMessages.Attributes), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Strength, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Agility, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Intellect, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Stamina, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Armor, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Resistance, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameMessages.Attributes Read(global::GameMessages.Attributes instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameMessages.Attributes(), reader);
            switch (num)
            {
                case 1:
                    instance.Strength = reader.ReadInt32();
                    break;
                case 2:
                    instance.Agility = reader.ReadInt32();
                    break;
                case 3:
                    instance.Intellect = reader.ReadInt32();
                    break;
                case 4:
                    instance.Stamina = reader.ReadInt32();
                    break;
                case 5:
                    instance.Armor = reader.ReadInt32();
                    break;
                case 6:
                    instance.Resistance = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameMessages.Attributes(), reader);
        return instance;
    }

    private static void Write(global::GameMessages.PlayerProfile instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameMessages.PlayerProfile)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameMessages.PlayerProfile), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Hp, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.MaxHp, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Mp, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.MaxMp, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Attack, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Defense, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Speed, writer);
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Critical, writer);
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Dodge, writer);
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Accuracy, writer);
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Level, writer);
        ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.IsOnline, writer);
        ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.IsVip, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameMessages.PlayerProfile Read(global::GameMessages.PlayerProfile instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameMessages.PlayerProfile(), reader);
            switch (num)
            {
                case 1:
                    instance.Hp = reader.ReadInt32();
                    break;
                case 2:
                    instance.MaxHp = reader.ReadInt32();
                    break;
                case 3:
                    instance.Mp = reader.ReadInt32();
                    break;
                case 4:
                    instance.MaxMp = reader.ReadInt32();
                    break;
                case 5:
                    instance.Attack = reader.ReadInt32();
                    break;
                case 6:
                    instance.Defense = reader.ReadInt32();
                    break;
                case 7:
                    instance.Speed = reader.ReadInt32();
                    break;
                case 8:
                    instance.Critical = reader.ReadInt32();
                    break;
                case 9:
                    instance.Dodge = reader.ReadInt32();
                    break;
                case 10:
                    instance.Accuracy = reader.ReadInt32();
                    break;
                case 11:
                    instance.Level = reader.ReadInt32();
                    break;
                case 12:
                    instance.IsOnline = reader.ReadBoolean();
                    break;
                case 13:
                    instance.IsVip = reader.ReadBoolean();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameMessages.PlayerProfile(), reader);
        return instance;
    }

    private static void Write(global::GameMessages.StatusRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameMessages.StatusRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameMessages.StatusRecord), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Level, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Exp, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Gold, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Score, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.IsVip, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Rank, writer);
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Stamina, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameMessages.StatusRecord Read(global::GameMessages.StatusRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameMessages.StatusRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.Id = reader.ReadInt32();
                    break;
                case 2:
                    instance.Level = reader.ReadInt32();
                    break;
                case 3:
                    instance.Exp = reader.ReadInt32();
                    break;
                case 4:
                    instance.Gold = reader.ReadInt32();
                    break;
                case 5:
                    instance.Score = reader.ReadInt32();
                    break;
                case 6:
                    instance.IsVip = reader.ReadBoolean();
                    break;
                case 7:
                    instance.Rank = reader.ReadInt32();
                    break;
                case 8:
                    instance.Stamina = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameMessages.StatusRecord(), reader);
        return instance;
    }

    private static void Write(global::GameMessages.PlayerStats instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameMessages.PlayerStats)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameMessages.PlayerStats), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Hp, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Mp, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Attack, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Defense, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameMessages.PlayerStats Read(global::GameMessages.PlayerStats instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameMessages.PlayerStats(), reader);
            switch (num)
            {
                case 1:
                    instance.Hp = reader.ReadInt32();
                    break;
                case 2:
                    instance.Mp = reader.ReadInt32();
                    break;
                case 3:
                    instance.Attack = reader.ReadInt32();
                    break;
                case 4:
                    instance.Defense = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameMessages.PlayerStats(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNMissionListResponse.Mission instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNMissionListResponse.Mission)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNMissionListResponse.Mission), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.MissionType, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.StepGroup, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Step, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Completed, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.State, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNMissionListResponse.Mission Read(global::GameProtocol.SNMissionListResponse.Mission instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNMissionListResponse.Mission(), reader);
            switch (num)
            {
                case 1:
                    instance.MissionType = reader.ReadInt32();
                    break;
                case 2:
                    instance.StepGroup = reader.ReadInt32();
                    break;
                case 3:
                    instance.Step = reader.ReadInt32();
                    break;
                case 4:
                    instance.Completed = reader.ReadInt32();
                    break;
                case 5:
                    instance.State = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNMissionListResponse.Mission(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNMissionRewardResponse.MissionRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNMissionRewardResponse.MissionRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNMissionRewardResponse.MissionRecord), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.MissionType, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.StepGroup, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Step, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Completed, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.State, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.CompleteKind, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNMissionRewardResponse.MissionRecord Read(global::GameProtocol.SNMissionRewardResponse.MissionRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNMissionRewardResponse.MissionRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.MissionType = reader.ReadInt32();
                    break;
                case 2:
                    instance.StepGroup = reader.ReadInt32();
                    break;
                case 3:
                    instance.Step = reader.ReadInt32();
                    break;
                case 4:
                    instance.Completed = reader.ReadInt32();
                    break;
                case 5:
                    instance.State = reader.ReadInt32();
                    break;
                case 6:
                    instance.CompleteKind = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNMissionRewardResponse.MissionRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNoEndPveWarResultResponse.acquireGachaRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNoEndPveWarResultResponse.acquireGachaRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNoEndPveWarResultResponse.acquireGachaRecord), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.type, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.uid, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.group, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.level, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.exp, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNoEndPveWarResultResponse.acquireGachaRecord Read(global::GameProtocol.SNoEndPveWarResultResponse.acquireGachaRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNoEndPveWarResultResponse.acquireGachaRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.type = reader.ReadInt32();
                    break;
                case 2:
                    instance.uid = reader.ReadInt32();
                    break;
                case 3:
                    instance.group = reader.ReadInt32();
                    break;
                case 4:
                    instance.level = reader.ReadInt32();
                    break;
                case 5:
                    instance.exp = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNoEndPveWarResultResponse.acquireGachaRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNoEndPveWarResultResponse.objectCountersRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNoEndPveWarResultResponse.objectCountersRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNoEndPveWarResultResponse.objectCountersRecord), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.uid, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.type, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.counter, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNoEndPveWarResultResponse.objectCountersRecord Read(global::GameProtocol.SNoEndPveWarResultResponse.objectCountersRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNoEndPveWarResultResponse.objectCountersRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.uid = reader.ReadUInt64();
                    break;
                case 2:
                    instance.type = reader.ReadInt32();
                    break;
                case 3:
                    instance.counter = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNoEndPveWarResultResponse.objectCountersRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNoEndPveWarResultResponse.heroHpsRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNoEndPveWarResultResponse.heroHpsRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNoEndPveWarResultResponse.heroHpsRecord), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.uid, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.hp, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNoEndPveWarResultResponse.heroHpsRecord Read(global::GameProtocol.SNoEndPveWarResultResponse.heroHpsRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNoEndPveWarResultResponse.heroHpsRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.uid = reader.ReadInt32();
                    break;
                case 2:
                    instance.hp = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNoEndPveWarResultResponse.heroHpsRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNoEndPveWarResultResponse.killCountsRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNoEndPveWarResultResponse.killCountsRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNoEndPveWarResultResponse.killCountsRecord), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.type, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.count, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNoEndPveWarResultResponse.killCountsRecord Read(global::GameProtocol.SNoEndPveWarResultResponse.killCountsRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNoEndPveWarResultResponse.killCountsRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.type = reader.ReadInt32();
                    break;
                case 2:
                    instance.count = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNoEndPveWarResultResponse.killCountsRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNoEndPveWarResultResponse.usedHerosRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNoEndPveWarResultResponse.usedHerosRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNoEndPveWarResultResponse.usedHerosRecord), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.uid, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.level, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.exp, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.sleepTime, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNoEndPveWarResultResponse.usedHerosRecord Read(global::GameProtocol.SNoEndPveWarResultResponse.usedHerosRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNoEndPveWarResultResponse.usedHerosRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.uid = reader.ReadInt32();
                    break;
                case 2:
                    instance.level = reader.ReadInt32();
                    break;
                case 3:
                    instance.exp = reader.ReadInt32();
                    break;
                case 4:
                    instance.sleepTime = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNoEndPveWarResultResponse.usedHerosRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNoEndPveWarResultResponse.armyCampsRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNoEndPveWarResultResponse.armyCampsRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNoEndPveWarResultResponse.armyCampsRecord), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.campId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.type, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.remainedTime, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.state, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNoEndPveWarResultResponse.armyCampsRecord Read(global::GameProtocol.SNoEndPveWarResultResponse.armyCampsRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNoEndPveWarResultResponse.armyCampsRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.campId = reader.ReadInt32();
                    break;
                case 2:
                    instance.type = reader.ReadInt32();
                    break;
                case 3:
                    instance.remainedTime = reader.ReadInt32();
                    break;
                case 4:
                    instance.state = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNoEndPveWarResultResponse.armyCampsRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNoEndPveWarResultResponse.heroCountsRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNoEndPveWarResultResponse.heroCountsRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNoEndPveWarResultResponse.heroCountsRecord), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.uid, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.count, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNoEndPveWarResultResponse.heroCountsRecord Read(global::GameProtocol.SNoEndPveWarResultResponse.heroCountsRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNoEndPveWarResultResponse.heroCountsRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.uid = reader.ReadInt32();
                    break;
                case 2:
                    instance.count = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNoEndPveWarResultResponse.heroCountsRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNoEndPveWarResultResponse.produceUnitsRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNoEndPveWarResultResponse.produceUnitsRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNoEndPveWarResultResponse.produceUnitsRecord), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.campId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.unitUid, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.count, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNoEndPveWarResultResponse.produceUnitsRecord Read(global::GameProtocol.SNoEndPveWarResultResponse.produceUnitsRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNoEndPveWarResultResponse.produceUnitsRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.campId = reader.ReadInt32();
                    break;
                case 2:
                    instance.unitUid = reader.ReadInt32();
                    break;
                case 3:
                    instance.count = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNoEndPveWarResultResponse.produceUnitsRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNoEndWarResultResponse.listBuildingHitRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNoEndWarResultResponse.listBuildingHitRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNoEndWarResultResponse.listBuildingHitRecord), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.nBuildingUID, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.nBuildingType, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.nCounter, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNoEndWarResultResponse.listBuildingHitRecord Read(global::GameProtocol.SNoEndWarResultResponse.listBuildingHitRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNoEndWarResultResponse.listBuildingHitRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.nBuildingUID = reader.ReadUInt64();
                    break;
                case 2:
                    instance.nBuildingType = reader.ReadInt32();
                    break;
                case 3:
                    instance.nCounter = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNoEndWarResultResponse.listBuildingHitRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNoEndWarResultResponse.listDestroyGachaItemRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNoEndWarResultResponse.listDestroyGachaItemRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNoEndWarResultResponse.listDestroyGachaItemRecord), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.nGachaUID, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.nDurabilityMax, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNoEndWarResultResponse.listDestroyGachaItemRecord Read(global::GameProtocol.SNoEndWarResultResponse.listDestroyGachaItemRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNoEndWarResultResponse.listDestroyGachaItemRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.nGachaUID = reader.ReadUInt64();
                    break;
                case 2:
                    instance.nDurabilityMax = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNoEndWarResultResponse.listDestroyGachaItemRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNoEndWarResultResponse.listResHitRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNoEndWarResultResponse.listResHitRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNoEndWarResultResponse.listResHitRecord), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.nBuildingType, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.nDelta, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.nCounter, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNoEndWarResultResponse.listResHitRecord Read(global::GameProtocol.SNoEndWarResultResponse.listResHitRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNoEndWarResultResponse.listResHitRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.nBuildingType = reader.ReadInt32();
                    break;
                case 2:
                    instance.nDelta = reader.ReadInt32();
                    break;
                case 3:
                    instance.nCounter = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNoEndWarResultResponse.listResHitRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNoEndWarResultResponse.listUsedHeroRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNoEndWarResultResponse.listUsedHeroRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNoEndWarResultResponse.listUsedHeroRecord), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.nGachaUID, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.nExp, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.nLevel, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.nRemainedTime, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNoEndWarResultResponse.listUsedHeroRecord Read(global::GameProtocol.SNoEndWarResultResponse.listUsedHeroRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNoEndWarResultResponse.listUsedHeroRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.nGachaUID = reader.ReadInt32();
                    break;
                case 2:
                    instance.nExp = reader.ReadInt32();
                    break;
                case 3:
                    instance.nLevel = reader.ReadInt32();
                    break;
                case 4:
                    instance.nRemainedTime = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNoEndWarResultResponse.listUsedHeroRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNoEndWarResultResponse.listNotReachUnitRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNoEndWarResultResponse.listNotReachUnitRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNoEndWarResultResponse.listNotReachUnitRecord), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.nBuildingUID, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.nBuildingType, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.nRemainTime, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.nState, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNoEndWarResultResponse.listNotReachUnitRecord Read(global::GameProtocol.SNoEndWarResultResponse.listNotReachUnitRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNoEndWarResultResponse.listNotReachUnitRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.nBuildingUID = reader.ReadInt32();
                    break;
                case 2:
                    instance.nBuildingType = reader.ReadInt32();
                    break;
                case 3:
                    instance.nRemainTime = reader.ReadInt32();
                    break;
                case 4:
                    instance.nState = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNoEndWarResultResponse.listNotReachUnitRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNoEndWarResultResponse.listTownHallHitRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNoEndWarResultResponse.listTownHallHitRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNoEndWarResultResponse.listTownHallHitRecord), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.nGachaUID, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.nDurabilityMax, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNoEndWarResultResponse.listTownHallHitRecord Read(global::GameProtocol.SNoEndWarResultResponse.listTownHallHitRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNoEndWarResultResponse.listTownHallHitRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.nGachaUID = reader.ReadUInt64();
                    break;
                case 2:
                    instance.nDurabilityMax = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNoEndWarResultResponse.listTownHallHitRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNoEndWarResultResponse.listProducingUnitRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNoEndWarResultResponse.listProducingUnitRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNoEndWarResultResponse.listProducingUnitRecord), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.nBuildingUID, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.nUnitUID, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.nKind, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNoEndWarResultResponse.listProducingUnitRecord Read(global::GameProtocol.SNoEndWarResultResponse.listProducingUnitRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNoEndWarResultResponse.listProducingUnitRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.nBuildingUID = reader.ReadInt32();
                    break;
                case 2:
                    instance.nUnitUID = reader.ReadInt32();
                    break;
                case 3:
                    instance.nKind = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNoEndWarResultResponse.listProducingUnitRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNRepairTrapResponse.ListRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNRepairTrapResponse.ListRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNRepairTrapResponse.ListRecord), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjectIndex, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.RepairCount, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNRepairTrapResponse.ListRecord Read(global::GameProtocol.SNRepairTrapResponse.ListRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNRepairTrapResponse.ListRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.ObjectIndex = reader.ReadInt32();
                    break;
                case 2:
                    instance.RepairCount = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNRepairTrapResponse.ListRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SResourceCollectResponse.ResourceRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SResourceCollectResponse.ResourceRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SResourceCollectResponse.ResourceRecord), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.RscAmount, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SResourceCollectResponse.ResourceRecord Read(global::GameProtocol.SResourceCollectResponse.ResourceRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SResourceCollectResponse.ResourceRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.RscAmount = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SResourceCollectResponse.ResourceRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNRunGachaResponse.SNGachaResult instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNRunGachaResponse.SNGachaResult)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNRunGachaResponse.SNGachaResult), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.nKind, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.nUID, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.nType, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.nLevel, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.nX, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNRunGachaResponse.SNGachaResult Read(global::GameProtocol.SNRunGachaResponse.SNGachaResult instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNRunGachaResponse.SNGachaResult(), reader);
            switch (num)
            {
                case 1:
                    instance.nKind = reader.ReadInt32();
                    break;
                case 2:
                    instance.nUID = reader.ReadInt32();
                    break;
                case 3:
                    instance.nType = reader.ReadInt32();
                    break;
                case 4:
                    instance.nLevel = reader.ReadInt32();
                    break;
                case 5:
                    instance.nX = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNRunGachaResponse.SNGachaResult(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SSearchEnemyResponse.ReplayDataRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SSearchEnemyResponse.ReplayDataRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SSearchEnemyResponse.ReplayDataRecord), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjType, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Level, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SSearchEnemyResponse.ReplayDataRecord Read(global::GameProtocol.SSearchEnemyResponse.ReplayDataRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SSearchEnemyResponse.ReplayDataRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.ObjType = reader.ReadInt32();
                    break;
                case 2:
                    instance.Level = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SSearchEnemyResponse.ReplayDataRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNSetUnitServerSend.SetItem instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNSetUnitServerSend.SetItem)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNSetUnitServerSend.SetItem), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.object_uid, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.object_server_id, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.item_state, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.gacha_item_uid, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.unit_vehicle_type, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.object_type, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.speed, writer);
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.specific_type, writer);
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.use_count, writer);
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.sale_count, writer);
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.cooldown_remained_millisec, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNSetUnitServerSend.SetItem Read(global::GameProtocol.SNSetUnitServerSend.SetItem instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNSetUnitServerSend.SetItem(), reader);
            switch (num)
            {
                case 1:
                    instance.object_uid = reader.ReadInt32();
                    break;
                case 2:
                    instance.object_server_id = reader.ReadInt32();
                    break;
                case 3:
                    instance.item_state = reader.ReadInt32();
                    break;
                case 4:
                    instance.gacha_item_uid = reader.ReadInt32();
                    break;
                case 5:
                    instance.unit_vehicle_type = reader.ReadInt32();
                    break;
                case 6:
                    instance.object_type = reader.ReadInt32();
                    break;
                case 7:
                    instance.speed = reader.ReadInt32();
                    break;
                case 8:
                    instance.specific_type = reader.ReadInt32();
                    break;
                case 9:
                    instance.use_count = reader.ReadInt32();
                    break;
                case 10:
                    instance.sale_count = reader.ReadInt32();
                    break;
                case 11:
                    instance.cooldown_remained_millisec = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNSetUnitServerSend.SetItem(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNShopBuyItemResponse.NewItemRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNShopBuyItemResponse.NewItemRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNShopBuyItemResponse.NewItemRecord), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ItemObjectId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ItemObjectGroup, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ItemObjectType, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ItemObjectTypeVariable, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNShopBuyItemResponse.NewItemRecord Read(global::GameProtocol.SNShopBuyItemResponse.NewItemRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNShopBuyItemResponse.NewItemRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.ItemObjectId = reader.ReadInt32();
                    break;
                case 2:
                    instance.ItemObjectGroup = reader.ReadInt32();
                    break;
                case 3:
                    instance.ItemObjectType = reader.ReadInt32();
                    break;
                case 4:
                    instance.ItemObjectTypeVariable = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNShopBuyItemResponse.NewItemRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNUpgradeBuidingEnchantItemResponse.ItemRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNUpgradeBuidingEnchantItemResponse.ItemRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNUpgradeBuidingEnchantItemResponse.ItemRecord), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Item, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Group, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNUpgradeBuidingEnchantItemResponse.ItemRecord Read(global::GameProtocol.SNUpgradeBuidingEnchantItemResponse.ItemRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNUpgradeBuidingEnchantItemResponse.ItemRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.Item = reader.ReadInt32();
                    break;
                case 2:
                    instance.Group = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNUpgradeBuidingEnchantItemResponse.ItemRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNUpgradeBuidingEnchantItemResponse.ChannelRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNUpgradeBuidingEnchantItemResponse.ChannelRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNUpgradeBuidingEnchantItemResponse.ChannelRecord), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Item, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Level, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Group, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Key, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNUpgradeBuidingEnchantItemResponse.ChannelRecord Read(global::GameProtocol.SNUpgradeBuidingEnchantItemResponse.ChannelRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNUpgradeBuidingEnchantItemResponse.ChannelRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.Item = reader.ReadInt32();
                    break;
                case 2:
                    instance.Level = reader.ReadInt32();
                    break;
                case 3:
                    instance.Group = reader.ReadInt32();
                    break;
                case 4:
                    instance.Key = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNUpgradeBuidingEnchantItemResponse.ChannelRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.AcquireToken instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.AcquireToken)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.AcquireToken), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.objectid, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.objectype, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.totalCount, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.acquireCount, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.AcquireToken Read(global::GameProtocol.AcquireToken instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.AcquireToken(), reader);
            switch (num)
            {
                case 1:
                    instance.objectid = reader.ReadUInt64();
                    break;
                case 2:
                    instance.objectype = reader.ReadInt32();
                    break;
                case 3:
                    instance.totalCount = reader.ReadInt32();
                    break;
                case 4:
                    instance.acquireCount = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.AcquireToken(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNUserLeagueListResponse.ListRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNUserLeagueListResponse.ListRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNUserLeagueListResponse.ListRecord), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.CharacterType, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.SkinType, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Level, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.SocialUid, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Ranking, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.RankingChange, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Win, writer);
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.WinGap, writer);
        if (instance.Nickname != null)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
            ProtoWriter.WriteString(instance.Nickname, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNUserLeagueListResponse.ListRecord Read(global::GameProtocol.SNUserLeagueListResponse.ListRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNUserLeagueListResponse.ListRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.CharacterType = reader.ReadInt32();
                    break;
                case 2:
                    instance.SkinType = reader.ReadInt32();
                    break;
                case 3:
                    instance.Level = reader.ReadInt32();
                    break;
                case 4:
                    instance.SocialUid = reader.ReadInt32();
                    break;
                case 5:
                    instance.Ranking = reader.ReadInt32();
                    break;
                case 6:
                    instance.RankingChange = reader.ReadInt32();
                    break;
                case 7:
                    instance.Win = reader.ReadInt32();
                    break;
                case 8:
                    instance.WinGap = reader.ReadInt32();
                    break;
                case 9:
                    instance.Nickname = reader.ReadString();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNUserLeagueListResponse.ListRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.ResourceSilo instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.ResourceSilo)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.ResourceSilo), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjType, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjCounter, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.ResourceSilo Read(global::GameProtocol.ResourceSilo instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.ResourceSilo(), reader);
            switch (num)
            {
                case 1:
                    instance.ObjId = reader.ReadInt32();
                    break;
                case 2:
                    instance.ObjType = reader.ReadInt32();
                    break;
                case 3:
                    instance.ObjCounter = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.ResourceSilo(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.GachaInfo instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.GachaInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.GachaInfo), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.Id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Counter, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjType, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.GachaInfo Read(global::GameProtocol.GachaInfo instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GachaInfo(), reader);
            switch (num)
            {
                case 1:
                    instance.Id = reader.ReadUInt64();
                    break;
                case 2:
                    instance.Counter = reader.ReadInt32();
                    break;
                case 3:
                    instance.ObjType = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GachaInfo(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.RESOURCEBUILDINGDATA instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.RESOURCEBUILDINGDATA)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.RESOURCEBUILDINGDATA), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.Id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Counter, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Type, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.RESOURCEBUILDINGDATA Read(global::GameProtocol.RESOURCEBUILDINGDATA instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.RESOURCEBUILDINGDATA(), reader);
            switch (num)
            {
                case 1:
                    instance.Id = reader.ReadUInt64();
                    break;
                case 2:
                    instance.Counter = reader.ReadInt32();
                    break;
                case 3:
                    instance.Type = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.RESOURCEBUILDINGDATA(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.DESTRUCTSUCCESSBUILDINGDATA instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.DESTRUCTSUCCESSBUILDINGDATA)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.DESTRUCTSUCCESSBUILDINGDATA), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.Id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Type, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.EnumId, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.EnumType, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Level, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Deploy, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.KilledCount, writer);
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.CampId, writer);
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.CampType, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.DESTRUCTSUCCESSBUILDINGDATA Read(global::GameProtocol.DESTRUCTSUCCESSBUILDINGDATA instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.DESTRUCTSUCCESSBUILDINGDATA(), reader);
            switch (num)
            {
                case 1:
                    instance.Id = reader.ReadUInt64();
                    break;
                case 2:
                    instance.Type = reader.ReadInt32();
                    break;
                case 3:
                    instance.EnumId = reader.ReadInt32();
                    break;
                case 4:
                    instance.EnumType = reader.ReadInt32();
                    break;
                case 5:
                    instance.Level = reader.ReadInt32();
                    break;
                case 6:
                    instance.Deploy = reader.ReadInt32();
                    break;
                case 7:
                    instance.KilledCount = reader.ReadInt32();
                    break;
                case 8:
                    instance.CampId = reader.ReadInt32();
                    break;
                case 9:
                    instance.CampType = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.DESTRUCTSUCCESSBUILDINGDATA(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.GACHACOMBATUNIT instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.GACHACOMBATUNIT)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.GACHACOMBATUNIT), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.EnumId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.EnumType, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Level, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Deploy, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.KilledCount, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.CampId, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.CampType, writer);
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Id, writer);
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.GuildId, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.GACHACOMBATUNIT Read(global::GameProtocol.GACHACOMBATUNIT instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GACHACOMBATUNIT(), reader);
            switch (num)
            {
                case 1:
                    instance.EnumId = reader.ReadInt32();
                    break;
                case 2:
                    instance.EnumType = reader.ReadInt32();
                    break;
                case 3:
                    instance.Level = reader.ReadInt32();
                    break;
                case 4:
                    instance.Deploy = reader.ReadInt32();
                    break;
                case 5:
                    instance.KilledCount = reader.ReadInt32();
                    break;
                case 6:
                    instance.CampId = reader.ReadInt32();
                    break;
                case 7:
                    instance.CampType = reader.ReadInt32();
                    break;
                case 8:
                    instance.Id = reader.ReadInt32();
                    break;
                case 9:
                    instance.GuildId = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GACHACOMBATUNIT(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.GACHADIEDEFUNIT instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.GACHADIEDEFUNIT)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.GACHADIEDEFUNIT), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.GuildId, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.EnumId, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.EnumType, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Level, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.KilledCount, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.GACHADIEDEFUNIT Read(global::GameProtocol.GACHADIEDEFUNIT instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GACHADIEDEFUNIT(), reader);
            switch (num)
            {
                case 1:
                    instance.Id = reader.ReadInt32();
                    break;
                case 2:
                    instance.GuildId = reader.ReadInt32();
                    break;
                case 3:
                    instance.EnumId = reader.ReadInt32();
                    break;
                case 4:
                    instance.EnumType = reader.ReadInt32();
                    break;
                case 5:
                    instance.Level = reader.ReadInt32();
                    break;
                case 6:
                    instance.KilledCount = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GACHADIEDEFUNIT(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.GACHACOMBATBUFF instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.GACHACOMBATBUFF)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.GACHACOMBATBUFF), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.EnumType, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Level, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.GACHACOMBATBUFF Read(global::GameProtocol.GACHACOMBATBUFF instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GACHACOMBATBUFF(), reader);
            switch (num)
            {
                case 1:
                    instance.EnumType = reader.ReadInt32();
                    break;
                case 2:
                    instance.Level = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GACHACOMBATBUFF(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.GACHACOMBATHERO instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.GACHACOMBATHERO)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.GACHACOMBATHERO), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.EnumType, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Level, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.GachaItemId, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.Died, writer);
        if (instance.Buff != null)
        {
            foreach (global::GameProtocol.GACHACOMBATBUFF item in instance.Buff)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.GACHACOMBATHERO Read(global::GameProtocol.GACHACOMBATHERO instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GACHACOMBATHERO(), reader);
            switch (num)
            {
                case 1:
                    instance.EnumType = reader.ReadInt32();
                    break;
                case 2:
                    instance.Level = reader.ReadInt32();
                    break;
                case 3:
                    instance.GachaItemId = reader.ReadUInt64();
                    break;
                case 4:
                    instance.Died = reader.ReadBoolean();
                    break;
                case 5:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.Buff.Add(Read((global::GameProtocol.GACHACOMBATBUFF)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GACHACOMBATHERO(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.EDITBUILDINGRECORDREQ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.EDITBUILDINGRECORDREQ)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.EDITBUILDINGRECORDREQ), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjType, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.LocX, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.LocY, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.EDITBUILDINGRECORDREQ Read(global::GameProtocol.EDITBUILDINGRECORDREQ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.EDITBUILDINGRECORDREQ(), reader);
            switch (num)
            {
                case 1:
                    instance.Id = reader.ReadInt32();
                    break;
                case 2:
                    instance.ObjType = reader.ReadInt32();
                    break;
                case 3:
                    instance.LocX = reader.ReadInt32();
                    break;
                case 4:
                    instance.LocY = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.EDITBUILDINGRECORDREQ(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.IMMEDIATELY_UNIT_BUILD_UseUnitList instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.IMMEDIATELY_UNIT_BUILD_UseUnitList)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.IMMEDIATELY_UNIT_BUILD_UseUnitList), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UnitId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.RollBonus, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.IMMEDIATELY_UNIT_BUILD_UseUnitList Read(global::GameProtocol.IMMEDIATELY_UNIT_BUILD_UseUnitList instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.IMMEDIATELY_UNIT_BUILD_UseUnitList(), reader);
            switch (num)
            {
                case 1:
                    instance.UnitId = reader.ReadInt32();
                    break;
                case 2:
                    instance.RollBonus = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.IMMEDIATELY_UNIT_BUILD_UseUnitList(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.MultiMoveWallInfo instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.MultiMoveWallInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.MultiMoveWallInfo), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjType, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.PosX, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.PosY, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.MultiMoveWallInfo Read(global::GameProtocol.MultiMoveWallInfo instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.MultiMoveWallInfo(), reader);
            switch (num)
            {
                case 1:
                    instance.ObjId = reader.ReadInt32();
                    break;
                case 2:
                    instance.ObjType = reader.ReadInt32();
                    break;
                case 3:
                    instance.PosX = reader.ReadInt32();
                    break;
                case 4:
                    instance.PosY = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.MultiMoveWallInfo(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.RepairTrapInfo instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.RepairTrapInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.RepairTrapInfo), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjType, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Level, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.RepairTrapInfo Read(global::GameProtocol.RepairTrapInfo instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.RepairTrapInfo(), reader);
            switch (num)
            {
                case 1:
                    instance.Id = reader.ReadInt32();
                    break;
                case 2:
                    instance.ObjType = reader.ReadInt32();
                    break;
                case 3:
                    instance.Level = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.RepairTrapInfo(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.EnvObject instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.EnvObject)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.EnvObject), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Type, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.IsPlaced, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.X, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Y, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Id, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.RemainTime, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.TargetId, writer);
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Status, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.EnvObject Read(global::GameProtocol.EnvObject instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.EnvObject(), reader);
            switch (num)
            {
                case 1:
                    instance.Type = reader.ReadInt32();
                    break;
                case 2:
                    instance.IsPlaced = reader.ReadBoolean();
                    break;
                case 3:
                    instance.X = reader.ReadInt32();
                    break;
                case 4:
                    instance.Y = reader.ReadInt32();
                    break;
                case 5:
                    instance.Id = reader.ReadInt32();
                    break;
                case 6:
                    instance.RemainTime = reader.ReadInt32();
                    break;
                case 7:
                    instance.TargetId = reader.ReadInt32();
                    break;
                case 8:
                    instance.Status = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.EnvObject(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.MapObjectInfo instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.MapObjectInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.MapObjectInfo), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.Obj_id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Level, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Counter, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjType, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.MapObjectInfo Read(global::GameProtocol.MapObjectInfo instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.MapObjectInfo(), reader);
            switch (num)
            {
                case 1:
                    instance.Obj_id = reader.ReadUInt64();
                    break;
                case 2:
                    instance.Level = reader.ReadInt32();
                    break;
                case 3:
                    instance.Counter = reader.ReadInt32();
                    break;
                case 4:
                    instance.ObjType = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.MapObjectInfo(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.UnitSetting instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.UnitSetting)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.UnitSetting), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjCounter, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjType, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.UnitSetting Read(global::GameProtocol.UnitSetting instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.UnitSetting(), reader);
            switch (num)
            {
                case 1:
                    instance.ObjId = reader.ReadInt32();
                    break;
                case 2:
                    instance.ObjCounter = reader.ReadInt32();
                    break;
                case 3:
                    instance.ObjType = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.UnitSetting(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.UnitUseList instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.UnitUseList)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.UnitUseList), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjType, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ObjCounter, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Cost, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.UnitUseList Read(global::GameProtocol.UnitUseList instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.UnitUseList(), reader);
            switch (num)
            {
                case 1:
                    instance.ObjId = reader.ReadInt32();
                    break;
                case 2:
                    instance.ObjType = reader.ReadInt32();
                    break;
                case 3:
                    instance.ObjCounter = reader.ReadInt32();
                    break;
                case 4:
                    instance.Cost = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.UnitUseList(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNBattleListResponse.battleInfoRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNBattleListResponse.battleInfoRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNBattleListResponse.battleInfoRecord), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.index, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.dateCreated, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.dueTime, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.userID, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.battleSeed, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.goldLooted, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.wanLooted, writer);
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.honorPoint, writer);
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.dissectCampNum, writer);
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.addedGold, writer);
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.addedWood, writer);
        ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.USERHP, writer);
        ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.maxLevel, writer);
        ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.userLevel, writer);
        ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.worldID, writer);
        ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.objTypeID, writer);
        ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.secondTypeID, writer);
        if (instance.usedUnits != null)
        {
            foreach (global::GameProtocol.SNBattleListResponse.battleInfoRecord.unitRecord item in instance.usedUnits)
            {
                ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.remainUnits != null)
        {
            foreach (global::GameProtocol.SNBattleListResponse.battleInfoRecord.unitRecord item in instance.remainUnits)
            {
                ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.multaJjongUsed, writer);
        if (instance.playerName != null)
        {
            ProtoWriter.WriteFieldHeader(21, WireType.String, writer);
            ProtoWriter.WriteString(instance.playerName, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNBattleListResponse.battleInfoRecord Read(global::GameProtocol.SNBattleListResponse.battleInfoRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNBattleListResponse.battleInfoRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.index = reader.ReadInt32();
                    break;
                case 2:
                    instance.dateCreated = reader.ReadInt32();
                    break;
                case 3:
                    instance.dueTime = reader.ReadInt32();
                    break;
                case 4:
                    instance.userID = reader.ReadInt32();
                    break;
                case 5:
                    instance.battleSeed = reader.ReadInt32();
                    break;
                case 6:
                    instance.goldLooted = reader.ReadInt32();
                    break;
                case 7:
                    instance.wanLooted = reader.ReadInt32();
                    break;
                case 8:
                    instance.honorPoint = reader.ReadInt32();
                    break;
                case 9:
                    instance.dissectCampNum = reader.ReadInt32();
                    break;
                case 10:
                    instance.addedGold = reader.ReadInt32();
                    break;
                case 11:
                    instance.addedWood = reader.ReadInt32();
                    break;
                case 12:
                    instance.USERHP = reader.ReadInt32();
                    break;
                case 13:
                    instance.maxLevel = reader.ReadInt32();
                    break;
                case 14:
                    instance.userLevel = reader.ReadInt32();
                    break;
                case 15:
                    instance.worldID = reader.ReadInt32();
                    break;
                case 16:
                    instance.objTypeID = reader.ReadInt32();
                    break;
                case 17:
                    instance.secondTypeID = reader.ReadInt32();
                    break;
                case 18:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.usedUnits.Add(Read((global::GameProtocol.SNBattleListResponse.battleInfoRecord.unitRecord)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 19:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.remainUnits.Add(Read((global::GameProtocol.SNBattleListResponse.battleInfoRecord.unitRecord)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 20:
                    instance.multaJjongUsed = reader.ReadInt32();
                    break;
                case 21:
                    instance.playerName = reader.ReadString();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNBattleListResponse.battleInfoRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNPlayer.shopCoolTimesRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNPlayer.shopCoolTimesRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNPlayer.shopCoolTimesRecord), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.itemType, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Expiredtime, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNPlayer.shopCoolTimesRecord Read(global::GameProtocol.SNPlayer.shopCoolTimesRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNPlayer.shopCoolTimesRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.itemType = reader.ReadInt32();
                    break;
                case 2:
                    instance.Expiredtime = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNPlayer.shopCoolTimesRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.ZoneInfoAck instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.ZoneInfoAck)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.ZoneInfoAck), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.PlayerDbKey, writer);
        if (instance.PlayerName != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(instance.PlayerName, writer);
        }
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.PlayerLevel, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ZoneNo, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Exp, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Gold, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Elixir, writer);
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.GachaToken, writer);
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Gem, writer);
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Trophy, writer);
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.GuildId, writer);
        ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ShieldTime, writer);
        ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.WinCount, writer);
        ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.LoseCount, writer);
        if (instance.GuildName != null)
        {
            ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
            ProtoWriter.WriteString(instance.GuildName, writer);
        }
        ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.IsTutorialDone, writer);
        if (instance.Fences != null)
        {
            foreach (global::GameProtocol.Loc_t item in instance.Fences)
            {
                ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.OuterFences != null)
        {
            foreach (global::GameProtocol.Loc_t item in instance.OuterFences)
            {
                ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.WaterCanals != null)
        {
            foreach (global::GameProtocol.Loc_t item in instance.WaterCanals)
            {
                ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.Objects != null)
        {
            foreach (global::GameProtocol.ZoneInfoAck.ZoneObject item in instance.Objects)
            {
                ProtoWriter.WriteFieldHeader(20, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.EnvObjects != null)
        {
            foreach (global::GameProtocol.EnvObject item in instance.EnvObjects)
            {
                ProtoWriter.WriteFieldHeader(21, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.GachaItems != null)
        {
            foreach (global::GameProtocol.GachaItemInfo item in instance.GachaItems)
            {
                ProtoWriter.WriteFieldHeader(22, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.CampItems != null)
        {
            foreach (global::GameProtocol.UsingItemInfo item in instance.CampItems)
            {
                ProtoWriter.WriteFieldHeader(23, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.BuildingItems != null)
        {
            foreach (global::GameProtocol.UsingItemInfo item in instance.BuildingItems)
            {
                ProtoWriter.WriteFieldHeader(24, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.StoredItems != null)
        {
            foreach (global::GameProtocol.UsingItemInfo item in instance.StoredItems)
            {
                ProtoWriter.WriteFieldHeader(25, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (instance.ProduceQueue != null)
        {
            foreach (global::GameProtocol.ZoneInfoAck.ProduceQueueItem item in instance.ProduceQueue)
            {
                ProtoWriter.WriteFieldHeader(26, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.ZoneInfoAck Read(global::GameProtocol.ZoneInfoAck instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.ZoneInfoAck(), reader);
            switch (num)
            {
                case 1:
                    instance.PlayerDbKey = reader.ReadUInt64();
                    break;
                case 2:
                    instance.PlayerName = reader.ReadString();
                    break;
                case 3:
                    instance.PlayerLevel = reader.ReadInt32();
                    break;
                case 4:
                    instance.ZoneNo = reader.ReadInt32();
                    break;
                case 5:
                    instance.Exp = reader.ReadInt32();
                    break;
                case 6:
                    instance.Gold = reader.ReadInt32();
                    break;
                case 7:
                    instance.Elixir = reader.ReadInt32();
                    break;
                case 8:
                    instance.GachaToken = reader.ReadInt32();
                    break;
                case 9:
                    instance.Gem = reader.ReadInt32();
                    break;
                case 10:
                    instance.Trophy = reader.ReadInt32();
                    break;
                case 11:
                    instance.GuildId = reader.ReadInt32();
                    break;
                case 12:
                    instance.ShieldTime = reader.ReadInt32();
                    break;
                case 13:
                    instance.WinCount = reader.ReadInt32();
                    break;
                case 14:
                    instance.LoseCount = reader.ReadInt32();
                    break;
                case 15:
                    instance.GuildName = reader.ReadString();
                    break;
                case 16:
                    instance.IsTutorialDone = reader.ReadBoolean();
                    break;
                case 17:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.Fences.Add(Read((global::GameProtocol.Loc_t)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 18:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.OuterFences.Add(Read((global::GameProtocol.Loc_t)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 19:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.WaterCanals.Add(Read((global::GameProtocol.Loc_t)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 20:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.Objects.Add(Read((global::GameProtocol.ZoneInfoAck.ZoneObject)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 21:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.EnvObjects.Add(Read((global::GameProtocol.EnvObject)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 22:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.GachaItems.Add(Read((global::GameProtocol.GachaItemInfo)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 23:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.CampItems.Add(Read((global::GameProtocol.UsingItemInfo)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 24:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.BuildingItems.Add(Read((global::GameProtocol.UsingItemInfo)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 25:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.StoredItems.Add(Read((global::GameProtocol.UsingItemInfo)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                case 26:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        instance.ProduceQueue.Add(Read((global::GameProtocol.ZoneInfoAck.ProduceQueueItem)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.ZoneInfoAck(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNPlayer.QueryRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNPlayer.QueryRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNPlayer.QueryRecord), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.playerDbKey, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNPlayer.QueryRecord Read(global::GameProtocol.SNPlayer.QueryRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNPlayer.QueryRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.playerDbKey = reader.ReadUInt64();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNPlayer.QueryRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.__PVE_BUILDING_DATA__ instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.__PVE_BUILDING_DATA__)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.__PVE_BUILDING_DATA__), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.m_iBuildingInfoID, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.__PVE_BUILDING_DATA__ Read(global::GameProtocol.__PVE_BUILDING_DATA__ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.__PVE_BUILDING_DATA__(), reader);
            switch (num)
            {
                case 1:
                    instance.m_iBuildingInfoID = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.__PVE_BUILDING_DATA__(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNGetMyGuildLeagueResonse.ListRecord.GuildRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNGetMyGuildLeagueResonse.ListRecord.GuildRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNGetMyGuildLeagueResonse.ListRecord.GuildRecord), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.GuildId, writer);
        if (instance.GuildName != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(instance.GuildName, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNGetMyGuildLeagueResonse.ListRecord.GuildRecord Read(global::GameProtocol.SNGetMyGuildLeagueResonse.ListRecord.GuildRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGetMyGuildLeagueResonse.ListRecord.GuildRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.GuildId = reader.ReadInt32();
                    break;
                case 2:
                    instance.GuildName = reader.ReadString();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGetMyGuildLeagueResonse.ListRecord.GuildRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNGetMyGuildLeagueResonse.ListRecord.BossRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNGetMyGuildLeagueResonse.ListRecord.BossRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNGetMyGuildLeagueResonse.ListRecord.BossRecord), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Level, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.UserId, writer);
        if (instance.Nickname != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(instance.Nickname, writer);
        }
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Emblem, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.CharacterType, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.SkinType, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNGetMyGuildLeagueResonse.ListRecord.BossRecord Read(global::GameProtocol.SNGetMyGuildLeagueResonse.ListRecord.BossRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGetMyGuildLeagueResonse.ListRecord.BossRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.Level = reader.ReadInt32();
                    break;
                case 2:
                    instance.UserId = reader.ReadUInt64();
                    break;
                case 3:
                    instance.Nickname = reader.ReadString();
                    break;
                case 4:
                    instance.Emblem = reader.ReadInt32();
                    break;
                case 5:
                    instance.CharacterType = reader.ReadInt32();
                    break;
                case 6:
                    instance.SkinType = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNGetMyGuildLeagueResonse.ListRecord.BossRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.SNBattleListResponse.battleInfoRecord.unitRecord instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.SNBattleListResponse.battleInfoRecord.unitRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.SNBattleListResponse.battleInfoRecord.unitRecord), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.level, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.unitTypeID, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.num, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.SNBattleListResponse.battleInfoRecord.unitRecord Read(global::GameProtocol.SNBattleListResponse.battleInfoRecord.unitRecord instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNBattleListResponse.battleInfoRecord.unitRecord(), reader);
            switch (num)
            {
                case 1:
                    instance.level = reader.ReadInt32();
                    break;
                case 2:
                    instance.unitTypeID = reader.ReadInt32();
                    break;
                case 3:
                    instance.num = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.SNBattleListResponse.battleInfoRecord.unitRecord(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.Loc_t instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.Loc_t)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Loc_t), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.X, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Y, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Id, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Lv, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.Loc_t Read(global::GameProtocol.Loc_t instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.Loc_t(), reader);
            switch (num)
            {
                case 1:
                    instance.X = reader.ReadInt32();
                    break;
                case 2:
                    instance.Y = reader.ReadInt32();
                    break;
                case 3:
                    instance.Id = reader.ReadInt32();
                    break;
                case 4:
                    instance.Lv = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.Loc_t(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.ZoneInfoAck.ZoneObject instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.ZoneInfoAck.ZoneObject)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.ZoneInfoAck.ZoneObject), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Type, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.X, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Y, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Id, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Level, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.RemainTime, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.TargetId, writer);
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Counter, writer);
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(instance.Status, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.ZoneInfoAck.ZoneObject Read(global::GameProtocol.ZoneInfoAck.ZoneObject instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.ZoneInfoAck.ZoneObject(), reader);
            switch (num)
            {
                case 1:
                    instance.Type = reader.ReadInt32();
                    break;
                case 2:
                    instance.X = reader.ReadInt32();
                    break;
                case 3:
                    instance.Y = reader.ReadInt32();
                    break;
                case 4:
                    instance.Id = reader.ReadInt32();
                    break;
                case 5:
                    instance.Level = reader.ReadInt32();
                    break;
                case 6:
                    instance.RemainTime = reader.ReadInt32();
                    break;
                case 7:
                    instance.TargetId = reader.ReadInt32();
                    break;
                case 8:
                    instance.Counter = reader.ReadInt32();
                    break;
                case 9:
                    instance.Status = reader.ReadUInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.ZoneInfoAck.ZoneObject(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.GachaItemInfo instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.GachaItemInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.GachaItemInfo), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ItemId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Group, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Type, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Level, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Count, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.RemainTime, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.GachaItemInfo Read(global::GameProtocol.GachaItemInfo instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GachaItemInfo(), reader);
            switch (num)
            {
                case 1:
                    instance.ItemId = reader.ReadInt32();
                    break;
                case 2:
                    instance.Group = reader.ReadInt32();
                    break;
                case 3:
                    instance.Type = reader.ReadInt32();
                    break;
                case 4:
                    instance.Level = reader.ReadInt32();
                    break;
                case 5:
                    instance.Count = reader.ReadInt32();
                    break;
                case 6:
                    instance.RemainTime = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.GachaItemInfo(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.UsingItemInfo instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.UsingItemInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.UsingItemInfo), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.TargetId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.TargetType, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.State, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ItemId, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Group, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Type, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Level, writer);
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Count, writer);
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Slot, writer);
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.RemainTime, writer);
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instance.IsEquipped, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.UsingItemInfo Read(global::GameProtocol.UsingItemInfo instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.UsingItemInfo(), reader);
            switch (num)
            {
                case 1:
                    instance.TargetId = reader.ReadInt32();
                    break;
                case 2:
                    instance.TargetType = reader.ReadInt32();
                    break;
                case 3:
                    instance.State = reader.ReadInt32();
                    break;
                case 4:
                    instance.ItemId = reader.ReadInt32();
                    break;
                case 5:
                    instance.Group = reader.ReadInt32();
                    break;
                case 6:
                    instance.Type = reader.ReadInt32();
                    break;
                case 7:
                    instance.Level = reader.ReadInt32();
                    break;
                case 8:
                    instance.Count = reader.ReadInt32();
                    break;
                case 9:
                    instance.Slot = reader.ReadInt32();
                    break;
                case 10:
                    instance.RemainTime = reader.ReadInt32();
                    break;
                case 11:
                    instance.IsEquipped = reader.ReadBoolean();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.UsingItemInfo(), reader);
        return instance;
    }

    private static void Write(global::GameProtocol.ZoneInfoAck.ProduceQueueItem instance, ProtoWriter writer)
    {
        if (((object)instance).GetType() != typeof(global::GameProtocol.ZoneInfoAck.ProduceQueueItem)) TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.ZoneInfoAck.ProduceQueueItem), ((object)instance).GetType());
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.CampId, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.UnitId, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.Count, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static global::GameProtocol.ZoneInfoAck.ProduceQueueItem Read(global::GameProtocol.ZoneInfoAck.ProduceQueueItem instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.ZoneInfoAck.ProduceQueueItem(), reader);
            switch (num)
            {
                case 1:
                    instance.CampId = reader.ReadInt32();
                    break;
                case 2:
                    instance.UnitId = reader.ReadInt32();
                    break;
                case 3:
                    instance.Count = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) ProtoReader.NoteObject(instance = new global::GameProtocol.ZoneInfoAck.ProduceQueueItem(), reader);
        return instance;
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
