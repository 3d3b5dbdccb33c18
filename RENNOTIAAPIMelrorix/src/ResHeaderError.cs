/*
 * Registers Chinese user-facing messages for numeric result codes from a service response header.
 * Loading overrides a hook of AbstractHeaderError. It creates the inherited errors dictionary when
 * that is null, then passes each code and its matching private string field to ErrorsAdd. The
 * message fields are instance field initializers, so their text is in place before Loading runs.
 * The class declares no lookup of its own and only fills the shared table, so a code that never
 * reaches ErrorsAdd has no entry however its field is worded. Registration order is for reading
 * only, because dictionary lookup ignores it.
 */
using System.Collections.Generic;

namespace RENNOTIA.API.Melrorix
{
    /// <summary>
    /// Maps numeric result codes from the service's response header to Chinese messages shown to
    /// the user. Only codes registered in Loading can be looked up. A message field that is never
    /// passed to ErrorsAdd stays unreachable however it is worded.
    /// </summary>
    public sealed class ResHeaderError : AbstractHeaderError
    {
        /// <summary>
        /// Fills the shared code-to-message table. The message fields are instance field
        /// initializers, so C# assigns them before any constructor body runs, including the base
        /// constructor. Their values are therefore already set even if Loading is called during
        /// base construction.
        /// </summary>
        protected override void Loading()
        {
            // The table is created only when absent. A second call to Loading adds the same keys
            // again to the existing dictionary instead of starting from an empty one, so the
            // outcome depends on how ErrorsAdd treats a key it already holds.
            if (errors == null)
            {
                // Keys are long so that codes in the millions fit alongside the small general
                // codes 0 to 56. The default equality comparer is used, and each code maps to
                // exactly one message.
                errors = new Dictionary<long,string>();
            }

            // Lookup goes through a dictionary, so the order of these calls has no effect on which
            // message a code finds. The grouping by code range (general, account, campaign, ad
            // group, ad copy, keyword, report, extension) is for reading only.
            ErrorsAdd(0, iError_0);
            // Each call pairs a literal code with the field whose name carries the same number,
            // but the compiler does not tie the two together. ErrorsAdd(5, iError_6) would build
            // and quietly show the wording for 6 under code 5. When adding or renumbering a code,
            // change both halves together.
            ErrorsAdd(1, iError_1);
            ErrorsAdd(2, iError_2);
            ErrorsAdd(3, iError_3);
            ErrorsAdd(4, iError_4);
            ErrorsAdd(5, iError_5);
            ErrorsAdd(6, iError_6);
            ErrorsAdd(7, iError_7);
            ErrorsAdd(8, iError_8);
            ErrorsAdd(9, iError_9);
            ErrorsAdd(10, iError_10);
            // Codes 11 to 17, 19 and 21 are not registered, so they get whatever the caller does
            // for an unknown code.
            ErrorsAdd(18, iError_18);
            // Codes 22 to 24 mirror the plain sign-in checks 5 to 8 for agency credentials. 22 is
            // a missing agency password, 23 an invalid agency username and 24 a wrong agency
            // password.
            ErrorsAdd(20, iError_20);
            ErrorsAdd(22, iError_22);
            ErrorsAdd(23, iError_23);
            ErrorsAdd(24, iError_24);
            ErrorsAdd(25, iError_25);
            ErrorsAdd(26, iError_26);
            // This is the first registration of 29 and 30. Both codes are passed to ErrorsAdd
            // again in the last block of this method, with the same fields each time.
            ErrorsAdd(29, iError_29);
            ErrorsAdd(30, iError_30);
            // Code 31 is passed to ErrorsAdd only here, so the last block of the method does not
            // touch it.
            ErrorsAdd(31, iError_31);
            // The general range jumps from 31 to 53, so codes 32 to 52 have no entry. Codes 53 to
            // 56 cover the whole-account download: a bad fileId, a failure during download, a file
            // not yet produced and a download request already in progress.
            ErrorsAdd(53, iError_53);
            ErrorsAdd(54, iError_54);
            ErrorsAdd(55, iError_55);
            ErrorsAdd(56, iError_56);
            // The 1000xxx range covers account-level and object-existence checks. 1000003 and
            // 1000037 carry nearly the same text, and both are registered, so either code gives a
            // readable message.
            ErrorsAdd(1000002, iError_1000002);
            ErrorsAdd(1000003, iError_1000003);
            ErrorsAdd(1000004, iError_1000004);
            ErrorsAdd(1000005, iError_1000005);
            ErrorsAdd(1000006, iError_1000006);
            ErrorsAdd(1000007, iError_1000007);
            ErrorsAdd(1000008, iError_1000008);
            ErrorsAdd(1000009, iError_1000009);
            ErrorsAdd(1000010, iError_1000010);
            ErrorsAdd(1000011, iError_1000011);
            ErrorsAdd(1000012, iError_1000012);
            ErrorsAdd(1000013, iError_1000013);
            ErrorsAdd(1000014, iError_1000014);
            ErrorsAdd(1000015, iError_1000015);
            ErrorsAdd(1000016, iError_1000016);
            ErrorsAdd(1000017, iError_1000017);
            ErrorsAdd(1000018, iError_1000018);
            ErrorsAdd(1000019, iError_1000019);
            ErrorsAdd(1000020, iError_1000020);
            ErrorsAdd(1000021, iError_1000021);
            ErrorsAdd(1000022, iError_1000022);
            ErrorsAdd(1000023, iError_1000023);
            ErrorsAdd(1000024, iError_1000024);
            ErrorsAdd(1000025, iError_1000025);
            // The 1000xxx block stops at 1000025 and resumes at 1000037, so codes 1000026 to
            // 1000036 are absent. Looking up 1000030, for example, finds no entry.
            ErrorsAdd(1000037, iError_1000037);
            ErrorsAdd(1000038, iError_1000038);
            // 1003001 is the only code registered in the 1003xxx range, and its message reports an
            // illegal Type input parameter.
            ErrorsAdd(1003001, iError_1003001);

            // The 1005xxx range is campaign errors. 1005001 has a message field but no
            // registration here, so that code is not translated.
            ErrorsAdd(1005002, iError_1005002);
            // Trace: a header carrying 1005002 maps to iError_1005002, whose text says the
            // campaign name is empty. From here the block runs without gaps up to 1005040.
            ErrorsAdd(1005003, iError_1005003);
            ErrorsAdd(1005004, iError_1005004);
            ErrorsAdd(1005005, iError_1005005);
            ErrorsAdd(1005006, iError_1005006);
            ErrorsAdd(1005007, iError_1005007);
            ErrorsAdd(1005008, iError_1005008);
            ErrorsAdd(1005009, iError_1005009);
            ErrorsAdd(1005010, iError_1005010);
            ErrorsAdd(1005011, iError_1005011);
            ErrorsAdd(1005012, iError_1005012);
            ErrorsAdd(1005013, iError_1005013);
            ErrorsAdd(1005014, iError_1005014);
            ErrorsAdd(1005015, iError_1005015);
            ErrorsAdd(1005016, iError_1005016);
            // 1005013 holds text identical to 1005005 (campaign budget out of range). Both are
            // registered, so the user cannot tell from the message alone which of the two codes
            // came back.
            ErrorsAdd(1005017, iError_1005017);
            ErrorsAdd(1005018, iError_1005018);
            ErrorsAdd(1005019, iError_1005019);
            ErrorsAdd(1005020, iError_1005020);
            ErrorsAdd(1005021, iError_1005021);
            ErrorsAdd(1005022, iError_1005022);
            ErrorsAdd(1005023, iError_1005023);
            ErrorsAdd(1005024, iError_1005024);
            ErrorsAdd(1005025, iError_1005025);
            ErrorsAdd(1005026, iError_1005026);
            ErrorsAdd(1005027, iError_1005027);
            ErrorsAdd(1005028, iError_1005028);
            ErrorsAdd(1005029, iError_1005029);
            ErrorsAdd(1005030, iError_1005030);
            ErrorsAdd(1005031, iError_1005031);
            ErrorsAdd(1005032, iError_1005032);
            ErrorsAdd(1005033, iError_1005033);
            ErrorsAdd(1005034, iError_1005034);
            ErrorsAdd(1005035, iError_1005035);
            ErrorsAdd(1005036, iError_1005036);
            ErrorsAdd(1005037, iError_1005037);
            ErrorsAdd(1005038, iError_1005038);
            ErrorsAdd(1005039, iError_1005039);
            ErrorsAdd(1005040, iError_1005040);
            // 1005041 is skipped between 1005040 and 1005042, and it has neither a field nor an
            // entry.
            ErrorsAdd(1005042, iError_1005042);
            ErrorsAdd(1005043, iError_1005043);
            ErrorsAdd(1005044, iError_1005044);
            
            // The 1010xxx range is ad group errors. 1011001 follows as a separate code for a
            // missing parent campaign.
            ErrorsAdd(1010002, iError_1010002);
            // The ad group block runs from 1010002 to 1010017 with no gaps, sixteen registrations
            // in all, so every code in that span has a message.
            ErrorsAdd(1010003, iError_1010003);
            ErrorsAdd(1010004, iError_1010004);
            ErrorsAdd(1010005, iError_1010005);
            ErrorsAdd(1010006, iError_1010006);
            ErrorsAdd(1010007, iError_1010007);
            ErrorsAdd(1010008, iError_1010008);
            ErrorsAdd(1010009, iError_1010009);
            ErrorsAdd(1010010, iError_1010010);
            ErrorsAdd(1010011, iError_1010011);
            ErrorsAdd(1010012, iError_1010012);
            ErrorsAdd(1010013, iError_1010013);
            ErrorsAdd(1010014, iError_1010014);
            ErrorsAdd(1010015, iError_1010015);
            ErrorsAdd(1010016, iError_1010016);
            ErrorsAdd(1010017, iError_1010017);

            // 1011001 is the only 1011xxx code registered.
            ErrorsAdd(1011001, iError_1011001);

            // The 1015xxx range is ad copy errors. 1015020 and 1015091 to 1015094 are skipped, and
            // so is 1015100, so those codes have no message.
            ErrorsAdd(1015001, iError_1015001);
            ErrorsAdd(1015002, iError_1015002);
            ErrorsAdd(1015003, iError_1015003);
            ErrorsAdd(1015004, iError_1015004);
            ErrorsAdd(1015005, iError_1015005);
            ErrorsAdd(1015006, iError_1015006);
            ErrorsAdd(1015007, iError_1015007);
            ErrorsAdd(1015008, iError_1015008);
            ErrorsAdd(1015009, iError_1015009);
            ErrorsAdd(1015010, iError_1015010);
            ErrorsAdd(1015011, iError_1015011);
            ErrorsAdd(1015012, iError_1015012);
            ErrorsAdd(1015013, iError_1015013);
            ErrorsAdd(1015014, iError_1015014);
            ErrorsAdd(1015015, iError_1015015);
            ErrorsAdd(1015016, iError_1015016);
            ErrorsAdd(1015017, iError_1015017);
            ErrorsAdd(1015018, iError_1015018);
            ErrorsAdd(1015019, iError_1015019);
            // 1015021 to 1015027 are the title checks. The same order of checks returns for
            // description 1 shifted by eight and for description 2 shifted by fifteen. For
            // example, illegal characters are 1015021, 1015029 and 1015036, and brand-word
            // violations are 1015027, 1015035 and 1015042.
            ErrorsAdd(1015021, iError_1015021);
            ErrorsAdd(1015022, iError_1015022);
            ErrorsAdd(1015023, iError_1015023);
            ErrorsAdd(1015024, iError_1015024);
            ErrorsAdd(1015025, iError_1015025);
            ErrorsAdd(1015026, iError_1015026);
            ErrorsAdd(1015027, iError_1015027);
            ErrorsAdd(1015028, iError_1015028);
            ErrorsAdd(1015029, iError_1015029);
            ErrorsAdd(1015030, iError_1015030);
            ErrorsAdd(1015031, iError_1015031);
            ErrorsAdd(1015032, iError_1015032);
            ErrorsAdd(1015033, iError_1015033);
            ErrorsAdd(1015034, iError_1015034);
            ErrorsAdd(1015035, iError_1015035);
            ErrorsAdd(1015036, iError_1015036);
            ErrorsAdd(1015037, iError_1015037);
            ErrorsAdd(1015038, iError_1015038);
            ErrorsAdd(1015039, iError_1015039);
            ErrorsAdd(1015040, iError_1015040);
            ErrorsAdd(1015041, iError_1015041);
            ErrorsAdd(1015042, iError_1015042);
            ErrorsAdd(1015043, iError_1015043);
            ErrorsAdd(1015044, iError_1015044);
            ErrorsAdd(1015045, iError_1015045);
            ErrorsAdd(1015046, iError_1015046);
            ErrorsAdd(1015047, iError_1015047);
            ErrorsAdd(1015048, iError_1015048);
            ErrorsAdd(1015049, iError_1015049);
            ErrorsAdd(1015050, iError_1015050);
            ErrorsAdd(1015051, iError_1015051);
            ErrorsAdd(1015052, iError_1015052);
            ErrorsAdd(1015053, iError_1015053);
            ErrorsAdd(1015054, iError_1015054);
            ErrorsAdd(1015055, iError_1015055);
            ErrorsAdd(1015056, iError_1015056);
            ErrorsAdd(1015057, iError_1015057);
            ErrorsAdd(1015058, iError_1015058);
            ErrorsAdd(1015059, iError_1015059);
            ErrorsAdd(1015060, iError_1015060);
            ErrorsAdd(1015061, iError_1015061);
            ErrorsAdd(1015062, iError_1015062);
            // 1015063 to 1015071 combine a text part with its default keyword, three codes per
            // part in the order blacklist, trademark, brand word. Title is 1015063 to 1015065,
            // description 1 is 1015066 to 1015068 and description 2 is 1015069 to 1015071.
            ErrorsAdd(1015063, iError_1015063);
            ErrorsAdd(1015064, iError_1015064);
            ErrorsAdd(1015065, iError_1015065);
            ErrorsAdd(1015066, iError_1015066);
            ErrorsAdd(1015067, iError_1015067);
            ErrorsAdd(1015068, iError_1015068);
            ErrorsAdd(1015069, iError_1015069);
            ErrorsAdd(1015070, iError_1015070);
            ErrorsAdd(1015071, iError_1015071);
            ErrorsAdd(1015072, iError_1015072);
            ErrorsAdd(1015073, iError_1015073);
            ErrorsAdd(1015074, iError_1015074);
            ErrorsAdd(1015075, iError_1015075);
            ErrorsAdd(1015076, iError_1015076);
            ErrorsAdd(1015077, iError_1015077);
            ErrorsAdd(1015078, iError_1015078);
            ErrorsAdd(1015079, iError_1015079);
            ErrorsAdd(1015080, iError_1015080);
            ErrorsAdd(1015081, iError_1015081);
            ErrorsAdd(1015082, iError_1015082);
            // 1015083 to 1015090 are the mobile display and access URL checks. Their texts give 36
            // bytes for display and 1024 for access, the same limits worded in 1019004 and
            // 1019003, so two codes can yield nearly the same message.
            ErrorsAdd(1015083, iError_1015083);
            ErrorsAdd(1015084, iError_1015084);
            ErrorsAdd(1015085, iError_1015085);
            ErrorsAdd(1015086, iError_1015086);
            ErrorsAdd(1015087, iError_1015087);
            ErrorsAdd(1015088, iError_1015088);
            ErrorsAdd(1015089, iError_1015089);
            ErrorsAdd(1015090, iError_1015090);
            // 1015095 to 1015097 report a faulty regional placeholder in the title, description 1
            // and description 2, in that order.
            ErrorsAdd(1015095, iError_1015095);
            ErrorsAdd(1015096, iError_1015096);
            ErrorsAdd(1015097, iError_1015097);
            ErrorsAdd(1015098, iError_1015098);
            ErrorsAdd(1015099, iError_1015099);
            // 1015101 to 1015106 alternate festival and countdown formats across the title,
            // description 1 and description 2. 1015107 to 1015109 then report an expired countdown
            // date for the same three parts.
            ErrorsAdd(1015101, iError_1015101);
            ErrorsAdd(1015102, iError_1015102);
            ErrorsAdd(1015103, iError_1015103);
            ErrorsAdd(1015104, iError_1015104);
            ErrorsAdd(1015105, iError_1015105);
            ErrorsAdd(1015106, iError_1015106);
            ErrorsAdd(1015107, iError_1015107);
            ErrorsAdd(1015108, iError_1015108);
            ErrorsAdd(1015109, iError_1015109);


            // 1018001 is the only 1018xxx entry, and no 1016xxx or 1017xxx code is registered.
            ErrorsAdd(1018001, iError_1018001);

            // Only 1019001 to 1019004 are registered. The fields for 1019005 and 1019006 exist but
            // those codes are not translated.
            ErrorsAdd(1019001, iError_1019001);
            ErrorsAdd(1019002, iError_1019002);
            ErrorsAdd(1019003, iError_1019003);
            ErrorsAdd(1019004, iError_1019004);

            // The 1020xxx range is keyword errors. Gaps at 1020016, 1020017, 1020032, 1020039 to
            // 1020042 and 1020045 to 1020056 mean those codes have no message.
            ErrorsAdd(1020002, iError_1020002);
            ErrorsAdd(1020003, iError_1020003);
            ErrorsAdd(1020004, iError_1020004);
            ErrorsAdd(1020005, iError_1020005);
            ErrorsAdd(1020006, iError_1020006);
            // 1020006 says the keyword repeats one already in the group, while 1020007 is a repeat
            // within the same submitted batch. The pair separates existing duplicates from new
            // ones.
            ErrorsAdd(1020007, iError_1020007);
            ErrorsAdd(1020008, iError_1020008);
            ErrorsAdd(1020009, iError_1020009);
            ErrorsAdd(1020010, iError_1020010);
            ErrorsAdd(1020011, iError_1020011);
            ErrorsAdd(1020012, iError_1020012);
            ErrorsAdd(1020013, iError_1020013);
            ErrorsAdd(1020014, iError_1020014);
            ErrorsAdd(1020015, iError_1020015);

            // Registration resumes at 1020018 after the first keyword gap. That code carries the
            // 5000-keywords-per-group wording.
            ErrorsAdd(1020018, iError_1020018);
            ErrorsAdd(1020019, iError_1020019);
            ErrorsAdd(1020020, iError_1020020);
            ErrorsAdd(1020021, iError_1020021);
            ErrorsAdd(1020022, iError_1020022);
            ErrorsAdd(1020023, iError_1020023);
            ErrorsAdd(1020024, iError_1020024);
            ErrorsAdd(1020025, iError_1020025);
            ErrorsAdd(1020026, iError_1020026);
            ErrorsAdd(1020027, iError_1020027);
            ErrorsAdd(1020028, iError_1020028);
            ErrorsAdd(1020029, iError_1020029);
            ErrorsAdd(1020030, iError_1020030);
            ErrorsAdd(1020031, iError_1020031);
           
            // 1020033 to 1020037 concern moving keywords between groups: the target group limit,
            // keywords under review, and three duplicate conditions whose texts end in a colon.
            ErrorsAdd(1020033, iError_1020033);
            ErrorsAdd(1020034, iError_1020034);
            ErrorsAdd(1020035, iError_1020035);
            ErrorsAdd(1020036, iError_1020036);
            ErrorsAdd(1020037, iError_1020037);
            ErrorsAdd(1020038, iError_1020038);

            // 1020043 and 1020044 are the only codes between the gaps at 1020039 to 1020042 and
            // 1020045 to 1020056.
            ErrorsAdd(1020043, iError_1020043);
            ErrorsAdd(1020044, iError_1020044);

            ErrorsAdd(1020057, iError_1020057);
            ErrorsAdd(1020058, iError_1020058);
            ErrorsAdd(1020059, iError_1020059);
            ErrorsAdd(1020060, iError_1020060);
            ErrorsAdd(1020061, iError_1020061);

            // 1023xxx sits between two 1020xxx blocks. Since dictionary order does not matter, it
            // can be moved without changing lookups.
            ErrorsAdd(1023001, iError_1023001);
            // 1023002 and 1023003 say the keyword's campaign and group must not be empty. 1023001
            // says the keyword status has not been generated.
            ErrorsAdd(1023002, iError_1023002);
            ErrorsAdd(1023003, iError_1023003);

            // 1020062 is not registered, so the keyword codes step from 1020061, through the
            // 1023xxx block, to 1020063.
            ErrorsAdd(1020063, iError_1020063);

            // 1020064 is the last keyword code registered. Its text refuses changes while an entry
            // is under review.
            ErrorsAdd(1020064,iError_1020064);

            // The 1025xxx range is report errors, and 1028001 is the report system being busy. The
            // 2025xxx codes cover downloading and decompressing report data.
            ErrorsAdd(1025000, iError_1025000);
            // Unlike the other ranges, this one starts at 1025000, a general report error, and
            // continues without gaps to 1025018.
            ErrorsAdd(1025001, iError_1025001);
            ErrorsAdd(1025002, iError_1025002);
            ErrorsAdd(1025003, iError_1025003);
            ErrorsAdd(1025004, iError_1025004);
            ErrorsAdd(1025005, iError_1025005);
            ErrorsAdd(1025006, iError_1025006);
            ErrorsAdd(1025007, iError_1025007);
            ErrorsAdd(1025008, iError_1025008);
            ErrorsAdd(1025009, iError_1025009);
            ErrorsAdd(1025010, iError_1025010);
            ErrorsAdd(1025011, iError_1025011);
            ErrorsAdd(1025012, iError_1025012);
            ErrorsAdd(1025013, iError_1025013);
            ErrorsAdd(1025014, iError_1025014);
            ErrorsAdd(1025015, iError_1025015);
            ErrorsAdd(1025016, iError_1025016);
            ErrorsAdd(1025017, iError_1025017);
            ErrorsAdd(1025018, iError_1025018);

            // 1028001 asks the user to try again later because the report system is busy.
            ErrorsAdd(1028001, iError_1028001);

            // 2025001 and 2025002 are the only 2025xxx codes. They cover a failed report download
            // and a failed decompression of report data.
            ErrorsAdd(2025001, iError_2025001);
            ErrorsAdd(2025002, iError_2025002);

            // The 2080xxx range is IP exclusion errors.
            ErrorsAdd(2080001, iError_2080001);
            ErrorsAdd(2080002, iError_2080002);
            ErrorsAdd(2080003, iError_2080003);
            ErrorsAdd(2080004, iError_2080004);
            ErrorsAdd(2080005, iError_2080005);

            // The 1030xxx range is extension (sub-link) ad copy errors. 1030017, 1030022, 1030023,
            // 1030025, 1030034 and 1030040 to 1030044 are skipped.
            ErrorsAdd(1030002, iError_1030002);
            // 1030002 to 1030016 run without gaps. The sub-link counts in the texts of 1030003 to
            // 1030006 are wording only.
            ErrorsAdd(1030003, iError_1030003);
            ErrorsAdd(1030004, iError_1030004);
            ErrorsAdd(1030005, iError_1030005);
            ErrorsAdd(1030006, iError_1030006);
            ErrorsAdd(1030007, iError_1030007);
            ErrorsAdd(1030008, iError_1030008);
            ErrorsAdd(1030009, iError_1030009);
            ErrorsAdd(1030010, iError_1030010);
            ErrorsAdd(1030011, iError_1030011);
            ErrorsAdd(1030012, iError_1030012);
            ErrorsAdd(1030013, iError_1030013);
            ErrorsAdd(1030014, iError_1030014);
            ErrorsAdd(1030015, iError_1030015);
            ErrorsAdd(1030016, iError_1030016);
            ErrorsAdd(1030018, iError_1030018);
            ErrorsAdd(1030019, iError_1030019);
            ErrorsAdd(1030020, iError_1030020);
            ErrorsAdd(1030021, iError_1030021);
            ErrorsAdd(1030024, iError_1030024);
            ErrorsAdd(1030026, iError_1030026);
            ErrorsAdd(1030027, iError_1030027);
            ErrorsAdd(1030028, iError_1030028);
            ErrorsAdd(1030029, iError_1030029);
            ErrorsAdd(1030030, iError_1030030);
            ErrorsAdd(1030031, iError_1030031);
            ErrorsAdd(1030032, iError_1030032);
            ErrorsAdd(1030033, iError_1030033);
            ErrorsAdd(1030035, iError_1030035);
            ErrorsAdd(1030036, iError_1030036);
            ErrorsAdd(1030037, iError_1030037);
            ErrorsAdd(1030038, iError_1030038);
            ErrorsAdd(1030039, iError_1030039);
            ErrorsAdd(1030045, iError_1030045);
            // The 9000xxx codes are image upload checks. Their messages state the allowed formats,
            // size and pixel dimensions.
            ErrorsAdd(9000032, iError_9000032);
            // 9000041 is the image size limit and 9000045 the pixel dimensions. 9000032,
            // registered just above, is the format check.
            ErrorsAdd(9000041, iError_9000041);
            ErrorsAdd(9000045, iError_9000045);
            // Codes 27 and 28 are registered after the long ranges. 29 and 30 are passed to
            // ErrorsAdd a second time here, so the table ends up with whatever ErrorsAdd keeps for
            // a repeated key.
            ErrorsAdd(27,iError_27);
            ErrorsAdd(28, iError_28);
            // This second ErrorsAdd for 29, like the one for 30 below, passes the same field as
            // the first call. The text stored for each code is therefore the same whichever call's
            // effect ErrorsAdd keeps.
            ErrorsAdd(29, iError_29);
            ErrorsAdd(30, iError_30);
        }

        #region 通用错误返回类型

        /// <summary>
        /// General errors shared by all calls: sign-in, token, quota, agency credentials, IP ban
        /// and whole-account download. Code 0 is success.
        /// </summary>
        string iError_0 = "成功";
        /// <summary>
        /// Codes 1 and 2 report an unknown user id and a user without permission for the operation.
        /// 3 is a generic system error and 4 an empty parameter.
        /// </summary>
        string iError_1 = "用户Id不存在";
        string iError_2 = "用户操作没权限";
		string iError_3 = "系统错误";
		string iError_4 = "参数为空";
		/// <summary>
		/// Codes 5 to 8 are the ordinary sign-in checks, username before password. 5 and 6 concern
		/// the username, 7 and 8 the password.
		/// </summary>
		string iError_5 = "请输入用户名";
		string iError_6 = "无效的用户名";
		string iError_7 = "请输入密码";
		string iError_8 = "密码错误";
		/// <summary>
		/// Codes 9 and 10 cover the token in the request header. 9 applies when it is absent, 10
		/// when it is present but invalid.
		/// </summary>
		string iError_9 = "请求头里缺少token";
		string iError_10 = "无效的token";
		string iError_18 = "配额不足";
		/// <summary>
		/// This is the one general message that names a likely cause, the format of the SOAP auth
		/// header sent with each request.
		/// </summary>
		string iError_20 = "请求头无效，一般为soapheader设置authheader格式不正确";
		string iError_22 = "请求头里缺少代理商密码";
		string iError_23 = "无效的代理商用户名";
		string iError_24 = "代理商密码错误";
		/// <summary>
		/// Code 25 means the account is not an API user, and 26 that the calling IP has been
		/// banned.
		/// </summary>
		string iError_25 = "您不是API用户";
		string iError_26 = "该IP已经被封禁";
        string iError_53 = "整账户下载fileId无效";
        string iError_54 = "整账户下载过程出现异常";
        string iError_55 = "整账户下载文件未生成";
        string iError_56 = "该账户有正在处理的下载请求";
        #endregion

        #region 推广接口错误返回值
        /// <summary>
        /// Limits quoted in these texts, such as 500w keywords, 300 campaigns, 50 ad copies and
        /// 5000 keywords per group, are wording only. Editing them here changes no check in this
        /// class.
        /// </summary>
        string iError_1000002 = "账户预算不是数字";
        /// <summary>
        /// 1000002 to 1000004 concern the account budget: not a number, out of range, and too many
        /// budget changes.
        /// </summary>
        string iError_1000003 = "账户预算超出范围";
        string iError_1000004 = "账户预算次数超过限制";
        string iError_1000005 = "账户投放地区无效";
        string iError_1000006 = "IP排除数超过最大限制";
        string iError_1000007 = "IP排除输入值有误";
        /// <summary>
        /// The startTime messages keep the parameter name in English. It must be present, not later
        /// than now and not earlier than three months back.
        /// </summary>
        string iError_1000008 = "startTime为空";
        string iError_1000009 = "startTime不能晚于当前时间";
        string iError_1000010 = "startTime时间不能早于3个月";
        /// <summary>
        /// 1000011 to 1000014 say an ID does not exist, and 1000015 to 1000018 say the object
        /// itself does not exist. Both sets follow the order campaign, group, keyword, ad copy, and
        /// 1000019 to 1000022 keep that order for missing permission.
        /// </summary>
        string iError_1000011 = "计划ID不存在";
        string iError_1000012 = "推广组Id不存在";
        string iError_1000013 = "关键词ID不存在";
        string iError_1000014 = "创意Id不存在";
        string iError_1000015 = "计划不存在";
        string iError_1000016 = "推广组不存在";
        string iError_1000017 = "关键词不存在";
        string iError_1000018 = "创意不存在";
        string iError_1000019 = "没有权限操作计划";
        string iError_1000020 = "没有权限操作推广组";
        string iError_1000021 = "没有权限操作关键词";
        string iError_1000022 = "没有权限操作创意";
        string iError_1000023 = "推广组ID与计划ID不匹配";
        string iError_1000024 = "创意为空";
        string iError_1000025 = "账户内的关键词已超过500w上限";
        string iError_1000037 = "帐户预算超出范围";
        string iError_1000038 = "账户ID不存在";

        string iError_1003001 = "Type输入参数非法";

        string iError_1005001 = "审核中状态的创意不能修改";
        string iError_1005002 = "计划名称为空";
        string iError_1005003 = "计划名称超出长度范围";
        /// <summary>
        /// 1005004 says the campaign budget is not an integer, while the ad group counterpart
        /// 1010004 says the price is not a number.
        /// </summary>
        string iError_1005004 = "计划预算不是整数";
        string iError_1005005 = "计划预算超出范围";
        string iError_1005006 = "计划投放地区值非法";
        string iError_1005007 = "计划是否关联值非法";
        string iError_1005008 = "同一个账号下计划数超过300个";
        string iError_1005009 = "与账户内计划名称重复";
        string iError_1005010 = "与本次新增的计划名称重复";
        string iError_1005011 = "计划投放时段格式出错";
        string iError_1005012 = "计划预算调整次数超出范围";
        string iError_1005013 = "计划预算超出范围";
        string iError_1005014 = "否定关键词为空";
        string iError_1005015 = "否定关键词含有特殊字符";
        string iError_1005016 = "否定关键词超长";
        string iError_1005017 = "否定关键词格式错误";
        string iError_1005018 = "否定关键词与当前系统中的关键词重复";
        string iError_1005019 = "否定关键词直接字面重复";
        string iError_1005020 = "否定关键词数目超过最大值";
        /// <summary>
        /// 1005021 to 1005027 repeat the checks of 1005014 to 1005020 for exact negative keywords
        /// at an offset of seven. For example, 1005015 (special characters in a negative keyword)
        /// pairs with 1005022.
        /// </summary>
        string iError_1005021 = "精确否定关键词为空";
        string iError_1005022 = "精确否定关键词含有特殊字符";
        string iError_1005023 = "精确否定关键词超长";
        string iError_1005024 = "精确否定关键词格式错误";
        string iError_1005025 = "精确否定关键词与当前系统中的关键词重复";
        string iError_1005026 = "精确否定关键词直接字面重复";
        string iError_1005027 = "精确否定关键词数目超过最大值";
        /// <summary>
        /// 1005028 and 1005029 cover the two kinds of negative keyword together: a repeat between
        /// them and their combined count.
        /// </summary>
        string iError_1005028 = "精确否定关键词与否定关键词重复";
        string iError_1005029 = "精确否定关键词与否定关键词加起来数目超过最大值";
        string iError_1005030 = "计划推广时段不合法";
        string iError_1005031 = "计划保存失败";
        /// <summary>
        /// 1005032 to 1005035 list items still under review inside a campaign. 1010011 to 1010014
        /// repeat the same four conditions for an ad group.
        /// </summary>
        string iError_1005032 = "计划内存在待审核的关键词";
        string iError_1005033 = "计划内存在待审核的创意";
        string iError_1005034 = "计划内存在修改未生效创意";
        string iError_1005035 = "计划内存在待审核的关键词访问URL";
        string iError_1005036 = "创建计划发生未知错误";
        string iError_1005037 = "计划否定/精确否定关键词与关键词重复";
        string iError_1005038 = "计划的投放地区无效";
        string iError_1005039 = "创建计划时候账户推广地区未设置";
        string iError_1005040 = "计划名称存在特殊字符";
        /// <summary>
        /// 1005042 and 1005043 are the reverse pair of 1005028. The first is a negative keyword
        /// clashing with an existing exact one, the second the opposite.
        /// </summary>
        string iError_1005042 = "否定关键词与系统中已存在的精确否定关键词重复";
        string iError_1005043 = "精确否定关键词与系统中已经存在的否定关键词重复";
        /// <summary>
        /// The trailing space inside the quotes is part of the message and will show in the
        /// displayed text.
        /// </summary>
        string iError_1005044 = "计划的移动出价比例不在0.00-10.00范围内 ";

        string iError_1010002 = "未填写推广组名";
        string iError_1010003 = "推广组名超长";
        string iError_1010004 = "推广组价格不是数字";
        string iError_1010005 = "出价有误";
        /// <summary>
        /// 1010006 words the per-campaign group limit without a number, unlike the campaign limit
        /// in 1005008.
        /// </summary>
        string iError_1010006 = "同一个计划下推广组数超过上限";
        string iError_1010007 = "与计划内的组名称重复";
        string iError_1010008 = "与本次新增的组名称重复";
        /// <summary>
        /// 1010009 has the same text as 1000016 (ad group does not exist). Both codes are
        /// registered.
        /// </summary>
        string iError_1010009 = "推广组不存在";
        string iError_1010010 = "推广组存储失败";
        string iError_1010011 = "推广组内存在待审核的关键词";
        string iError_1010012 = "推广组内存在待审核的创意";
        string iError_1010013 = "推广组内存在修改未生效创意";
        string iError_1010014 = "推广组内存在待审核的关键词访问URL";
        string iError_1010015 = "推广组属性非法";
        string iError_1010016 = "推广组出价未设置";
        string iError_1010017 = "推广组名存在非法字符";

        string iError_1011001 = "推广组所属计划不能为空";

        string iError_1015001 = "审核中状态的创意不能修改";
        /// <summary>
        /// 1015001 repeats the text of 1005001. Only 1015001 is registered, so this is the wording
        /// users see for that condition.
        /// </summary>
        string iError_1015002 = "创意存在修改未生效创意";
        /// <summary>
        /// 1015003 and 1015060 both state the limit of 50 ad copies per group, in different words.
        /// </summary>
        string iError_1015003 = "一个推广组下最多添加50套创意，不能再继续";
        string iError_1015004 = "创建创意时参数错误";
        string iError_1015005 = "创意标题为空";
        string iError_1015006 = "创意描述为空";
        string iError_1015007 = "创意显示URL为空";
        string iError_1015008 = "创意访问URL为空";
        string iError_1015009 = "创意显示URL超长";
        string iError_1015010 = "创意显示URL不合规范";
        string iError_1015011 = "创意显示URL与主域名不一致";
        string iError_1015012 = "创意访问URL超长";
        string iError_1015013 = "创意访问URL不合规范";
        string iError_1015014 = "创意访问URL与主域名不一致";
        string iError_1015015 = "创意同组内已有创意重复";
        string iError_1015016 = "创意没有进行任何修改";
        string iError_1015017 = "创意修改参数错误";
        string iError_1015018 = "创意与组内修改待审核的创意重复";
        /// <summary>
        /// 1015019 asks the caller to query in batches when more than 50,000 ad copies match.
        /// </summary>
        string iError_1015019 = "查询的创意超过5万条，请分批查询";
        string iError_1015021 = "标题含有非法字符";
        string iError_1015022 = "标题长度非法";
        string iError_1015023 = "存在嵌套的{}";
        string iError_1015024 = "存在非法的{或}";
        string iError_1015025 = "标题触犯黑名单";
        string iError_1015026 = "标题触犯注册商标";
        string iError_1015027 = "标题触犯品牌词";
        string iError_1015028 = "没有填写描述1";
        string iError_1015029 = "描述1包含非法字符";
        string iError_1015030 = "描述1长度非法";
        string iError_1015031 = "描述1存在嵌套的{}";
        string iError_1015032 = "描述1存在非法的{或}";
        string iError_1015033 = "描述1触犯黑名单";
        string iError_1015034 = "描述1触犯注册商标";
        string iError_1015035 = "描述1触犯品牌词";
        string iError_1015036 = "描述2包含非法字符";
        string iError_1015037 = "描述2超过字数限制";
        string iError_1015038 = "描述2存在嵌套的{}";
        string iError_1015039 = "描述2存在非法的{或}";
        string iError_1015040 = "描述2触犯黑名单";
        string iError_1015041 = "描述2触犯注册商标";
        string iError_1015042 = "描述2触犯品牌词"; 
        string iError_1015043 = "未填写默认关键词";
        string iError_1015044 = "默认关键词有特殊字符";
        string iError_1015045 = "默认关键词超";
        string iError_1015046 = "默认关键词格式错";
        string iError_1015047 = "默认关键词触犯黑名单";
        string iError_1015048 = "默认关键词触犯注册商标";
        string iError_1015049 = "默认关键词触犯品牌词";
        /// <summary>
        /// 1015050 to 1015059 repeat the display and access URL checks in wording close to 1015007
        /// to 1015014. Both sets are registered under their own codes.
        /// </summary>
        string iError_1015050 = "显示URL为空";
        string iError_1015051 = "显示URL存在非法字符";
        string iError_1015052 = "显示URL不在限制范围之内";
        string iError_1015053 = "显示URL不是有效的URL";
        string iError_1015054 = "显示URL主域名与注册推广主域名不一致";
        string iError_1015055 = "访问URL为空";
        string iError_1015056 = "访问URL包含非法字符";
        string iError_1015057 = "访问URL超长";
        string iError_1015058 = "访问URL无效";
        string iError_1015059 = "访问URL主域名与注册推广主域名不一致";
        string iError_1015060 = "同组下创意数超过50个";
        string iError_1015061 = "与已经存在的创意重复";
        string iError_1015062 = "本次新增创意重复";
        string iError_1015063 = "标题和默认关键词触犯黑名单";
        string iError_1015064 = "标题和默认关键词触犯商标";
        string iError_1015065 = "标题和默认关键词触犯品牌词";
        string iError_1015066 = "描述1和默认关键词触犯黑名单";
        string iError_1015067 = "描述1和默认关键词触犯商标";
        string iError_1015068 = "描述1和默认关键词触犯品牌词";
        string iError_1015069 = "描述2和默认关键词触犯黑名单";
        string iError_1015070 = "描述2和默认关键词触犯商标";
        string iError_1015071 = "描述2和默认关键词触犯品牌词";
        string iError_1015072 = "是否获取未生效值出错";
        /// <summary>
        /// 1015073 reports a missing title. 1015074 to 1015082 then give three default-keyword
        /// checks (not filled, special characters, too long) for the title, description 1 and
        /// description 2 in turn.
        /// </summary>
        string iError_1015073 = "未填写标题";
        string iError_1015074 = "标题未填写默认关键词";
        string iError_1015075 = "标题默认关键词中有特殊字符";
        string iError_1015076 = "标题默认关键词超长";
        string iError_1015077 = "描述1未填写默认关键词";
        string iError_1015078 = "描述1默认关键词中有特殊字符";
        string iError_1015079 = "描述1默认关键词超长";
        string iError_1015080 = "描述2未填写默认关键词";
        string iError_1015081 = "描述2默认关键词中有特殊字符";
        string iError_1015082 = "描述2默认关键词超长";
        string iError_1015083 = "创意移动显示URL超出36字节";
        string iError_1015084 = "创意移动显示URL不符合要求";
        string iError_1015085 = "创意移动显示URL与注册推广的URL的主域名不一致";
        string iError_1015086 = "创意移动显示URL出现特殊字符";
        string iError_1015087 = "创意移动访问URL超过1024字节";
        string iError_1015088 = "创意移动访问URL不符合要求";
        string iError_1015089 = "创意移动访问URL与注册推广的URL的主域名不一致";
        string iError_1015090 = "创意移动访问URL出现特殊字符";
        string iError_1015095 = "创意标题地域替换符有错";
        string iError_1015096 = "创意描述一地域替换符有错";
        string iError_1015097 = "创意描述二地域替换符有错";
        /// <summary>
        /// 1015098 and 1015099 reject Chinese characters in the display URL and the mobile display
        /// URL.
        /// </summary>
        string iError_1015098 = "创意显示URL不支持汉字输入";
        string iError_1015099 = "创意移动显示URL出现汉字";
        string iError_1015101 = "创意标题节日符格式不符合要求";
        string iError_1015102 = "创意标题倒数符格式不符合要求";
        string iError_1015103 = "创意描述一节日符格式不符合要求";
        string iError_1015104 = "创意描述一倒数符格式不符合要求";
        string iError_1015105 = "创意描述二节日符格式不符合要求";
        string iError_1015106 = "创意描述二倒数符格式不符合要求";
        string iError_1015107 = "创意标题倒数符日期已过期";
        string iError_1015108 = "创意描述一倒数符日期已过期";
        string iError_1015109 = "创意描述二倒数符日期已过期";

        /// <summary>
        /// 1018001 says the ad copy has no attribute to update, close in meaning to 1015016, where
        /// nothing was modified.
        /// </summary>
        string iError_1018001 = "创意没有更新的属性";

        string iError_1019001 = "请选择创意所属计划";
        string iError_1019002 = "请选择创意所属分组";
        /// <summary>
        /// 1019003 and 1019004 state the same 1024-byte and 36-byte limits as 1015087 and 1015083,
        /// with url in lowercase.
        /// </summary>
        string iError_1019003 = "创意移动访问url超过1024字节";
        string iError_1019004 = "创意移动显示url超过36字节";
        string iError_1019005 = "创意移动显示url为空";
        string iError_1019006 = "创意移动访问url为空";

        string iError_1020002 = "未填写关键词";
        string iError_1020003 = "关键词有特殊字符";
        string iError_1020004 = "关键词超长";
        string iError_1020005 = "关键词格式错误";
        string iError_1020006 = "关键词与该组已有的关键词重复";
        string iError_1020007 = "同组同一次添加的关键词重复";
        /// <summary>
        /// 1020008 and 1020009 cover an empty or invalid match type. 1020010 and 1020011 cover a
        /// bid that is not a number or is wrong.
        /// </summary>
        string iError_1020008 = "关键词匹配方式为空";
        string iError_1020009 = "关键词匹配方式无效";
        string iError_1020010 = "出价不是数字";
        string iError_1020011 = "出价有误";
        string iError_1020012 = "存在非法字符";
        /// <summary>
        /// 1020013 to 1020015 are keyword access URL checks. 1020029 to 1020031 repeat them in a
        /// different order: invalid, domain mismatch, too long.
        /// </summary>
        string iError_1020013 = "关键词访问URL超长";
        string iError_1020014 = "关键词访问URL无效";
        string iError_1020015 = "关键词访问URL主域名与注册推广主域不一致";
       

       

       
        string iError_1020018 = "同组关键词超过5000";
        string iError_1020019 = "关键词触犯黑名单";
        string iError_1020020 = "关键词触犯注册商标";
        string iError_1020021 = "关键词触犯品牌词";
        /// <summary>
        /// 1020022 concerns the request parameter for fetching keywords that are not yet in effect,
        /// matching 1015072 for ad copy.
        /// </summary>
        string iError_1020022 = "请求获得是否未生效关键词参数取值非法";
        string iError_1020023 = "审核中状态的关键词不能修改";
        string iError_1020024 = "关键词访问URL待审核";
        string iError_1020025 = "创建关键词时参数错误";
        /// <summary>
        /// 1020026 and 1020028 both concern missing bids: the group bid when creating keywords, and
        /// the keyword bid.
        /// </summary>
        string iError_1020026 = "创建关键词时未设置组出价";
        string iError_1020027 = "按ID未找到关键词";
        string iError_1020028 = "未设置关键词出价";
        string iError_1020029 = "无效的关键词访问URL";
        string iError_1020030 = "关键词访问URL和推广主域名不一致";
        string iError_1020031 = "关键词访问URL超长";
       
        string iError_1020033 = "关键词转以后目标组词数将超过上限";
        string iError_1020034 = "审核中的关键词不能转移";
        /// <summary>
        /// Messages 1020035 to 1020037 end with a colon. Any detail a caller appends will read as a
        /// list following that colon.
        /// </summary>
        string iError_1020035 = "以下关键词相同，不可转移到同一个推广组下：";
        string iError_1020036 = "以下关键词与目标组的关键词重复:";
        string iError_1020037 = "以下关键词在目标计划已设置为否定/精确否定关键词：";
        string iError_1020038 = "关键词与计划中否定关键词重复";

        /// <summary>
        /// 1020043 and 1020044 differ only in the final action named (access URL versus match
        /// type). Keep them distinct so the user knows which change was refused.
        /// </summary>
        string iError_1020043 = "关键词已被冻结 ，需要先调整出价到正常起价以上以上，才能修改访问url";
        string iError_1020044 = "关键词已被冻结 ，需要先调整出价到正常起价以上以上，才能修改匹配方式";

        /// <summary>
        /// 1020057 is a failed keyword URL update. 1020058 to 1020061 cover the same four mobile
        /// access URL conditions as 1015087 to 1015090, with illegal characters listed first.
        /// </summary>
        string iError_1020057 = "关键词URL更新失败";
        string iError_1020058 = "关键词移动访问URL存在非法字符";
        string iError_1020059 = "关键词移动访问URL超过1024字节";
        string iError_1020060 = "关键词移动访问URL不符合要求";
        string iError_1020061 = "关关键词移动访问URL与注册推广的URL的主域名不一致";

        string iError_1023001 = "关键词状态没有生成";
        string iError_1023002 = "关键词隶属计划不能为空";
        string iError_1023003 = "关键词隶属分组不能为空";

        /// <summary>
        /// 1020063 limits the keyword to exact match only. 1020064 refuses changes while a review
        /// is pending.
        /// </summary>
        string iError_1020063 = "对不起，该关键词目前只开放精确匹配";
        string iError_1020064 = "知立方状态为审核中，不能修改";

        string iError_1025000 = "报告错误";
        string iError_1025001 = "报告类型错误";
        string iError_1025002 = "报告统计范围有错";
        string iError_1025003 = "报告统计时间单位有错";
        string iError_1025004 = "报告绩效数据为空";
        string iError_1025005 = "报告绩效数据有错";
        string iError_1025006 = "报告运行时异常";
        string iError_1025007 = "报告类型跟报告统计范围不匹配";
        string iError_1025008 = "查询报告的ReportID无效";
        /// <summary>
        /// 1025009 means the query returned no data, while 1025010 means the report is not yet
        /// generated.
        /// </summary>
        string iError_1025009 = "查询报告没有数据";
        string iError_1025010 = "报告还未生成";
        string iError_1025011 = "报告的统计范围Id有错";
        string iError_1025012 = "报告统计开始时间超过一年前";
        /// <summary>
        /// 1025012 to 1025016 bound the statistics window. The start may be no more than a year
        /// back and not after the end, the end not later than yesterday, and neither may be empty.
        /// </summary>
        string iError_1025013 = "报告统计开始时间晚于结束时间";
        string iError_1025014 = "报告统计结束时间晚于昨天";
        string iError_1025015 = "报告统计开始时间为空";
        string iError_1025016 = "报告统计结束时间为空";
        string iError_1025017 = "报告设备类型错误";
        /// <summary>
        /// 1025018 says old data is offered only as a full query.
        /// </summary>
        string iError_1025018 = "报告老数据只提供全部查询";

        string iError_1028001 = "报表系统忙，请稍后再试";

        string iError_2025001 = "下载统计报告错误";
        string iError_2025002 = "对不起,报告数据解压失败";

        /// <summary>
        /// The asterisks are part of the message text as defined here. Nothing in this class
        /// substitutes a value for them.
        /// </summary>
        string iError_2080001 = "输入的IP与历史成功提交的IP重复**IP";
        string iError_2080002 = "您输入**的IP地址格式不符合要求，请修改";
        string iError_2080003 = "您输入的IP地址重复";
        /// <summary>
        /// 2080004 gives 20 as the most entries a user may type. 2080005 says the object acted on
        /// no longer exists.
        /// </summary>
        string iError_2080004 = "您最多可输入20个";
        string iError_2080005 = "对不起，您操作的对象已经不存在。";

        /// <summary>
        /// The 2103xxx keyword-suggestion messages are declared but none is passed to ErrorsAdd, so
        /// these codes are not translated by Loading.
        /// </summary>
        string iError_2103001 = "同步查询词超过5个";
        /// <summary>
        /// 2103001 and 2103007 set separate limits for synchronous and asynchronous query words,
        /// five against a hundred.
        /// </summary>
        string iError_2103002 = "排除词超过5个";
        string iError_2103003 = "包含词超过5个";
        string iError_2103004 = "关键词推荐FILEIDMD5无效";
        string iError_2103005 = "关键词推荐还没有生成";
        string iError_2103006 = "关键词推荐产生异常";
        string iError_2103007 = "异步查询词超过100个";
        string iError_2103008 = "PV无效";
        string iError_2103009 = "竞争激烈程度无效";
        string iError_2103010 = "量身推荐指定计划Id或者组Id无效";
        string iError_2103011 = "量身推荐指定TYPE为无效值";
        string iError_2103012 = "种子词长度超过最大限制";
        string iError_2103013 = "Flag无效";
        /// <summary>
        /// 2103014 asks the user to retry later because too many users are on the word-to-word
        /// suggestion interface.
        /// </summary>
        string iError_2103014 = "当前使用关键词以词推词接口用户过多，请稍后再试";

        string iError_1030002 = "附加创意子链为空";
        /// <summary>
        /// 1030003 to 1030006 state the sub-link counts for computer extensions (three to five) and
        /// mobile extensions (one to four).
        /// </summary>
        string iError_1030003 = "计算机附加创意子链最多不能超过5个";
        string iError_1030004 = "计算机附加创意请至少输入3条子链";
        string iError_1030005 = "移动附加创意子链最多不能超过4个";
        string iError_1030006 = "移动附加创意至少输入1条子链";
        string iError_1030007 = "子链不完整（缺少子链名称或者url）";
        string iError_1030008 = "有图片，但没有图片放问url";
        /// <summary>
        /// 1030008 and 1030009 cover an image without its access URL, and an image access URL
        /// without an image.
        /// </summary>
        string iError_1030009 = "只填写了图片访问url，需填写图片";
        string iError_1030010 = "附加创意id不存在";
        string iError_1030011 = "附加创意没有更新";
        string iError_1030012 = "附加创意图片在审核中，不能删除或修改";
        string iError_1030013 = "附加创意子链在审核中，不能删除或修改";
        string iError_1030014 = "附加创意处于未知状态";
        string iError_1030015 = "每一个推广组下最多添加一个计算机附加创意和一个移动附加创意";
        string iError_1030016 = "附加创意设备类型错误";
        string iError_1030018 = "子链名称相同";
        string iError_1030019 = "有附加创意处于审核中，不能删除，修改，复制，更新";
        string iError_1030020 = "附加创意暂停信息错误";
        string iError_1030021 = "附加创意子链rank字段为空";
        string iError_1030024 = "附加创意子链Rank顺序错误";
        string iError_1030026 = "子链的URL中含有特殊字符";
        string iError_1030027 = "附加创意子链访问URL超长";
        string iError_1030028 = "子链访问URL无效";
        string iError_1030029 = "子链访问url的主域名与推广主域名不一致";
        string iError_1030030 = "图片访问url和推广主域名不一致";
        string iError_1030031 = "附加创意图片访问URL有特殊字符";
        string iError_1030032 = "附加创意图片访问URL超长";
        string iError_1030033 = "附加创意图片访问URL无效";
        /// <summary>
        /// 1030035 and 1030037 to 1030039 give byte limits on sub-link names: 16 per name, 50 in
        /// total, and 8 to 32 in total for mobile.
        /// </summary>
        string iError_1030035 = "附加创意一个子链名称长度不能大于16个字节";
        string iError_1030036 = "附加创意子链名称存在非法字符";
        string iError_1030037 = "文字子链名称的总字节数超过最大限制50个字节";
        string iError_1030038 = "移动附加创意文字子链名称的总字节数不能超过32个字节";
        string iError_1030039 = "移动附加创意文字子链名称的总字节数不能小于8个字节";
        string iError_1030045 = "图片和子链请至少添加一个";

        string iError_9000032 = "图片格式错误，目前只允许jpg，jpeg，png三种格式图片";
        string iError_9000041 = "图片大小不能超过55k";
        string iError_9000045 = "图片尺寸不正确，只支持像素大小为128*128的图片";

        /// <summary>
        /// Codes 27 to 31 reuse the small general range but are declared last. Code 31 is
        /// registered once, next to 30 in the general block.
        /// </summary>
        string iError_27 = "密钥过期";
        /// <summary>
        /// Code 28 says the client version is no longer valid and must be upgraded to the latest.
        /// </summary>
        string iError_28 = "当前旭日管家版本已失效，需要升级到最新版";
        string iError_29 = "批量操作失败，数据量超过100";
        /// <summary>
        /// Code 30 reports an invalid account status and refers the user to customer service. Code
        /// 29 says a batch operation failed because it exceeded 100 items.
        /// </summary>
        string iError_30 = "用户账户状态无效，请联系搜狗客服";
        /// <summary>
        /// Code 31 reports a network error.
        /// </summary>
        string iError_31 = "网络异常";


        #endregion
    }
}
