/*
 * Static helpers for a WinForms program: MD5 and SHA-1 hashing, DES text round-trips with a fixed
 * key, string cleanup and measurement, letter codes for characters, serial numbers kept in the
 * sys_lshglb table, SQL fragments chosen by DataBase.OleDbClass(), week-of-month arithmetic,
 * operation logging, and creating or altering user-defined tables from a column-definition
 * DataTable. The serial methods read and update one counter row keyed by bm and lm (and rq for the
 * dated form), and the dated one supplies the ids for addlog's sys_log rows. Dialect helpers such
 * as OleDbIsNull feed the serial queries, and CORtable relies on sqlName, sqlText, sqlNumber and
 * typeStr to build its statements. Overloads taking an OleDbTransaction run every statement inside
 * the caller's transaction; the others leave connection handling to DataBase or open their own
 * connection. The class holds no state of its own; the config file and the database tables are the
 * only shared state.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.OleDb;
using System.IO;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml;
using System.Data;

namespace OBVIRIX
{
    /// <summary>
    /// Every member is static, so the class is used as DataOper.Method() and keeps nothing between
    /// calls.
    /// </summary>
    class DataOper
    {
        /// <summary>
        /// Writes one appSettings entry directly into the file next to the running executable, at
        /// its path plus ".config". If an add element with the key already exists, its value is
        /// replaced. Otherwise a new add element with the key and value is appended under
        /// appSettings, and the whole document is saved back. The file must exist and contain an
        /// appSettings element; otherwise Load, SelectSingleNode's result or AppendChild throws.
        /// </summary>
        public static void SetValue(string AppKey, string AppValue)
        {
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(Application.ExecutablePath + ".config");

            XmlNode xNode;
            XmlElement xElem1;
            XmlElement xElem2;
            xNode = xDoc.SelectSingleNode("//appSettings");

            // The XPath starts with "//", so it searches the whole document from the root, not
            // only below xNode. The first add element with this key anywhere in the file is the
            // one updated. The key is placed into the expression as it is, between single quotes.
            xElem1 = (XmlElement)xNode.SelectSingleNode("//add[@key='" + AppKey + "']");
            if (xElem1 != null) xElem1.SetAttribute("value", AppValue);
            else
            {
                xElem2 = xDoc.CreateElement("add");
                xElem2.SetAttribute("key", AppKey);
                xElem2.SetAttribute("value", AppValue);
                xNode.AppendChild(xElem2);

            }


            // Saving rewrites the entire file with the in-memory document, so every other element
            // of the config is written back as XmlDocument holds it.
            xDoc.Save(Application.ExecutablePath + ".config");
        }
        /// <summary>
        /// Hashes the UTF-8 bytes of the text with MD5 and returns the 16-byte digest as 32
        /// uppercase hexadecimal characters. The digest cannot be turned back into the input, so
        /// callers compare hashes rather than decode them.
        /// </summary>
        public static string encryptmd5(string pass)
        {
            MD5 ee = MD5.Create();
            string result = "";
            byte[] bs = ee.ComputeHash(Encoding.UTF8.GetBytes(pass));
            for (int i = 0; i < bs.Length; i++)
            {
                // "x2" writes each byte as exactly two lowercase hex digits, keeping leading
                // zeros, so byte 0x0F becomes "0f". The final ToUpper turns that into "0F".
                result += bs[i].ToString("x2");
            }
            return result.ToUpper();
        }

        /// <summary>
        /// Same shape as encryptmd5, but with SHA-1, which gives a 20-byte digest and therefore a
        /// 40-character uppercase hex string.
        /// </summary>
        public static string encryptsha1(string pass)
        {
            SHA1 ee = SHA1.Create();
            string result = "";
            byte[] bs = ee.ComputeHash(Encoding.UTF8.GetBytes(pass));
            for (int i = 0; i < bs.Length; i++)
            {
                result += bs[i].ToString("x2");
            }
            return result.ToUpper();
        }
        /// <summary>
        /// Encrypts the UTF-8 bytes of the text with DES, using the provider's default CBC mode and
        /// PKCS7 padding, and returns Base64. getBankTrans uses the identical key and IV with a
        /// decryptor, so a value made here comes back unchanged from it. Padding always adds 1 to 8
        /// bytes: a 5-byte input gives 8 bytes of ciphertext (12 Base64 characters), and an 8-byte
        /// input gives 16 bytes (24 characters).
        /// </summary>
        public static string getDesEncryptPassword(string password)
        {
            DESCryptoServiceProvider provider = new DESCryptoServiceProvider();
            // DES needs both key and IV to be exactly 8 bytes. Any change here must be made in
            // getBankTrans too, or values already stored can no longer be read back there.
            provider.Key = Encoding.ASCII.GetBytes("CHANGEME");
            provider.IV = Encoding.ASCII.GetBytes("CHANGEME");
            ICryptoTransform transform = provider.CreateEncryptor();
            byte[] buffer = Encoding.UTF8.GetBytes(password);
            MemoryStream stream = new MemoryStream();
            CryptoStream stream2 = new CryptoStream(stream, transform, CryptoStreamMode.Write);
            stream2.Write(buffer, 0, buffer.Length); 
            // FlushFinalBlock writes the last padded block into the memory stream. Calling
            // stream.ToArray before it would miss that final block.
            stream2.FlushFinalBlock();
            return Convert.ToBase64String(stream.ToArray());
        }
        //方法同上  解密
        public static string getBankTrans(string password)
        {
            // Reverses getDesEncryptPassword. Empty or whitespace-only input returns "" without
            // decrypting. A null argument throws at Trim, because that call sits outside the try.
            if (password.Trim() != "")
            {
                try
                {
                    DESCryptoServiceProvider provider = new DESCryptoServiceProvider();
                    provider.Key = Encoding.ASCII.GetBytes("CHANGEME");
                    provider.IV = Encoding.ASCII.GetBytes("CHANGEME");
                    ICryptoTransform transform = provider.CreateDecryptor();
                    // Invalid Base64, a length that is not a whole number of 8-byte blocks, or bad
                    // padding all throw inside the try and reach the catch that returns "".
                    // Callers therefore cannot tell a failed decryption from an empty value.
                    byte[] buffer = Convert.FromBase64String(password);
                    MemoryStream stream = new MemoryStream();
                    CryptoStream stream2 = new CryptoStream(stream, transform, CryptoStreamMode.Write);
                    stream2.Write(buffer, 0, buffer.Length);
                    stream2.FlushFinalBlock();
                    // UTF8Encoding(false) decodes the same UTF-8 bytes the encryptor was given.
                    // The false only controls emitting a byte-order mark and does not change
                    // decoding.
                    System.Text.Encoding utf8 = new System.Text.UTF8Encoding(false);
                    return utf8.GetString(stream.ToArray());
                }
                catch
                {
                    // Every exception type ends here with the same empty result.
                    return "";
                }
            }
            else return "";
        }
        /// <summary>
        /// Turns a number into one character through the ASCII encoding, which makes 65 return "A".
        /// byte.Parse on the number's text throws OverflowException below 0 or above 255.
        /// ASCIIEncoding decodes bytes above 127 as "?", so only 0–127 give distinct characters.
        /// </summary>
        public static string CHR(int Data)
        {
            ASCIIEncoding asc = new ASCIIEncoding();
            byte[] bc = { byte.Parse(Data.ToString()) };
            return asc.GetChars(bc)[0].ToString();
        }

        /// <summary>
        /// Returns the code of a character in the system default ANSI encoding. A one-byte result
        /// is returned as is: "A" gives 65 and "0" gives 48. A two-byte result is combined as
        /// first*256 + second - 65536, which always lies between -65536 and -1; bytes 176 and 161
        /// give 45056 + 161 - 65536 = -20319.
        /// </summary>
        public static int ASC(string Data)
        {
            byte[] bb = System.Text.Encoding.Default.GetBytes(Data);
            int result = 0;
            if (bb.Length == 1)
                return bb[0];
            else
            {
                for (int i = 0; i < bb.Length; i += 2)
                {
                    result = bb[i];
                    // result is overwritten on every pair rather than added to, so for longer
                    // strings only the last pair decides the value.
                    result = result * 256 + bb[i + 1] - 65536;
                }
                return result;
            }
        }
        /// <summary>
        /// Rewrites characters for text storage or display: a straight double quote becomes a
        /// full-width opening quote, "--" becomes two full-width dashes, and &lt; and &gt; become
        /// &amp;lt; and &amp;gt;. Every % is removed and surrounding white space is trimmed, so "
        /// a&lt;b&gt;%-- " becomes "a&amp;lt;b&amp;gt;－－". Single quotes are left alone; addlog
        /// doubles them afterwards.
        /// </summary>
        public static string setTrueString(string str)
        {
            str = str.Replace("\"", "“");
            str = str.Replace("--", "－－");
            str = str.Replace("<", "&lt;");
            str = str.Replace(">", "&gt;");
            // Replacing with an empty string deletes each occurrence rather than escaping it, so
            // "50%" becomes "50".
            str = str.Replace("%", "");
            return str.Trim();
        }
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, making
        /// "it's" into "it''s". It also replaces "--" with two full-width dashes. Unlike
        /// setTrueString, it does not trim or change any other character.
        /// </summary>
        public static string setTrueStringa(string str)
        {
            str = str.Replace("'", "''");
            str = str.Replace("--", "－－");
            return str;
        }
        /// <summary>
        /// Treats every character of delimstr as a separate delimiter, not the string as a whole,
        /// so Split("a,b;c", ",;") gives three parts. Adjacent delimiters produce empty entries,
        /// which are kept.
        /// </summary>
        public static string[] Split(string v, string delimstr)
        {
            char[] delim = delimstr.ToCharArray();
            return v.Split(delim);
        }
        /// <summary>
        /// Converts each character of hz into an uppercase letter by one of three routes, chosen
        /// from the first byte of its system default encoding. Characters that no route matches
        /// contribute nothing, so the result can be shorter than hz.
        /// </summary>
        public static string GetFirstLetter(string hz)
        {

            // ALL and GBK are parallel: the character at position n in GBK maps to the letter at
            // position n in ALL. Both strings must keep the same length and order if either is
            // edited.
            string ALL = "CJWGNSPGCGNESYPBTYYZDXYKYGTDJNNJQMBSGZSCYJSYYQPGKBZGYCYWJKGKLJSWKPJQHYTWDDZLSGMRYPYWWCCKZNKYDGTTNGJEYKKZYTCJNMCYLQLYPYQFQRPZSLWBTGKJFYXJWZLTBNCXJJJJZXDTTSQZYCDXXHGCKBPHFFSSWYBGMXLPBYLLLHLXSPZMYJHSOJNGHDZQYKLGJHSGQZHXQGKEZZWYSCSCJXYEYXADZPMDSSMZJZQJYZCDJZWQJBDZBXGZNZCPWHKXHQKMWFBPBYDTJZZKQHYLYGXFPTYJYYZPSZLFCHMQSHGMXXSXJJSDCSBBQBEFSJYHWWGZKPYLQBGLDLCCTNMAYDDKSSNGYCSGXLYZAYBNPTSDKDYLHGYMYLCXPYCJNDQJWXQXFYYFJLEJBZRXCCQWQQSBNKYMGPLBMJRQCFLNYMYQMSQTRBCJTHZTQFRXQHXMJJCJLXQGJMSHZKBSWYEMYLTXFSYDSGLYCJQXSJNQBSCTYHBFTDCYZDJWYGHQFRXWCKQKXEBPTLPXJZSRMEBWHJLBJSLYYSMDXLCLQKXLHXJRZJMFQHXHWYWSBHTRXXGLHQHFNMNYKLDYXZPWLGGTMTCFPAJJZYLJTYANJGBJPLQGDZYQYAXBKYSECJSZNSLYZHZXLZCGHPXZHZNYTDSBCJKDLZAYFMYDLEBBGQYZKXGLDNDNYSKJSHDLYXBCGHXYPKDJMMZNGMMCLGWZSZXZJFZNMLZZTHCSYDBDLLSCDDNLKJYKJSYCJLKOHQASDKNHCSGANHDAASHTCPLCPQYBSDMPJLPCJOQLCDHJJYSPRCHNWJNLHLYYQYYWZPTCZGWWMZFFJQQQQYXACLBHKDJXDGMMYDJXZLLSYGXGKJRYWZWYCLZMSSJZLDBYDCFCXYHLXCHYZJQSFQAGMNYXPFRKSSBJLYXYSYGLNSCMHCWWMNZJJLXXHCHSYDSTTXRYCYXBYHCSMXJSZNPWGPXXTAYBGAJCXLYSDCCWZOCWKCCSBNHCPDYZNFCYYTYCKXKYBSQKKYTQQXFCWCHCYKELZQBSQYJQCCLMTHSYWHMKTLKJLYCXWHEQQHTQHZPQSQSCFYMMDMGBWHWLGSSLYSDLMLXPTHMJHWLJZYHZJXHTXJLHXRSWLWZJCBXMHZQXSDZPMGFCSGLSXYMJSHXPJXWMYQKSMYPLRTHBXFTPMHYXLCHLHLZYLXGSSSSTCLSLDCLRPBHZHXYYFHBBGDMYCNQQWLQHJJZYWJZYEJJDHPBLQXTQKWHLCHQXAGTLXLJXMSLXHTZKZJECXJCJNMFBYCSFYWYBJZGNYSDZSQYRSLJPCLPWXSDWEJBJCBCNAYTWGMPAPCLYQPCLZXSBNMSGGFNZJJBZSFZYNDXHPLQKZCZWALSBCCJXJYZGWKYPSGXFZFCDKHJGXDLQFSGDSLQWZKXTMHSBGZMJZRGLYJBPMLMSXLZJQQHZYJCZYDJWBMJKLDDPMJEGXYHYLXHLQYQHKYCWCJMYYXNATJHYCCXZPCQLBZWWYTWBQCMLPMYRJCCCXFPZNZZLJPLXXYZTZLGDLDCKLYRZZGQTGJHHHJLJAXFGFJZSLCFDQZLCLGJDJCSNCLLJPJQDCCLCJXMYZFTSXGCGSBRZXJQQCTZHGYQTJQQLZXJYLYLBCYAMCSTYLPDJBYREGKLZYZHLYSZQLZNWCZCLLWJQJJJKDGJZOLBBZPPGLGHTGZXYGHZMYCNQSYCYHBHGXKAMTXYXNBSKYZZGJZLQJDFCJXDYGJQJJPMGWGJJJPKQSBGBMMCJSSCLPQPDXCDYYKYFCJDDYYGYWRHJRTGZNYQLDKLJSZZGZQZJGDYKSHPZMTLCPWNJAFYZDJCNMWESCYGLBTZCGMSSLLYXQSXSBSJSBBSGGHFJLWPMZJNLYYWDQSHZXTYYWHMCYHYWDBXBTLMSYYYFSXJCSDXXLHJHFSSXZQHFZMZCZTQCXZXRTTDJHNNYZQQMNQDMMGYYDXMJGDHCDYZBFFALLZTDLTFXMXQZDNGWQDBDCZJDXBZGSQQDDJCMBKZFFXMKDMDSYYSZCMLJDSYNSPRSKMKMPCKLGDBQTFZSWTFGGLYPLLJZHGJJGYPZLTCSMCNBTJBQFKTHBYZGKPBBYMTTSSXTBNPDKLEYCJNYCDYKZDDHQHSDZSCTARLLTKZLGECLLKJLQJAQNBDKKGHPJTZQKSECSHALQFMMGJNLYJBBTMLYZXDCJPLDLPCQDHZYCBZSCZBZMSLJFLKRZJSNFRGJHXPDHYJYBZGDLQCSEZGXLBLGYXTWMABCHECMWYJYZLLJJYHLGBDJLSLYGKDZPZXJYYZLWCXSZFGWYYDLYHCLJSCMBJHBLYZLYCBLYDPDQYSXQZBYTDKYXJYYCNRJMDJGKLCLJBCTBJDDBBLBLCZQRPXJCGLZCSHLTOLJNMDDDLNGKAQHQHJGYKHEZNMSHRPHQQJCHGMFPRXHJGDYCHGHLYRZQLCYQJNZSQTKQJYMSZSWLCFQQQXYFGGYPTQWLMCRNFKKFSYYLQBMQAMMMYXCTPSHCPTXXZZSMPHPSHMCLMLDQFYQXSZYJDJJZZHQPDSZGLSTJBCKBXYQZJSGPSXQZQZRQTBDKYXZKHHGFLBCSMDLDGDZDBLZYYCXNNCSYBZBFGLZZXSWMSCCMQNJQSBDQSJTXXMBLTXZCLZSHZCXRQJGJYLXZFJPHYMZQQYDFQJJLZZNZJCDGZYGCTXMZYSCTLKPHTXHTLBJXJLXSCDQXCBBTJFQZFSLTJBTKQBXXJJLJCHCZDBZJDCZJDCPRNPQCJPFCZLCLZXZDMXMPHJSGZGSZZQJYLWTJPFSYASMCJBTZKYCWMYTCSJJLJCQLWZMALBXYFBPNLSFHTGJWEJJXXGLLJSTGSHJQLZFKCGNNDSZFDEQFHBSAQTGLLBXMMYGSZLDYDQMJJRGBJTKGDHGKBLQKBDMBYLXWCXYTTYBKMRTJZXQJBHLMHMJJZMQASLDCYXYQDLQCAFYWYXQHZ";
            string GBK = "亍丌兀丐廿卅丕亘丞鬲孬噩丨禺丿匕乇夭爻卮氐囟胤馗毓睾鼗丶亟鼐乜乩亓芈孛啬嘏仄厍厝厣厥厮靥赝匚叵匦匮匾赜卦卣刂刈刎刭刳刿剀剌剞剡剜蒯剽劂劁劐劓冂罔亻仃仉仂仨仡仫仞伛仳伢佤仵伥伧伉伫佞佧攸佚佝佟佗伲伽佶佴侑侉侃侏佾佻侪佼侬侔俦俨俪俅俚俣俜俑俟俸倩偌俳倬倏倮倭俾倜倌倥倨偾偃偕偈偎偬偻傥傧傩傺僖儆僭僬僦僮儇儋仝氽佘佥俎龠汆籴兮巽黉馘冁夔勹匍訇匐凫夙兕亠兖亳衮袤亵脔裒禀嬴蠃羸冫冱冽冼凇冖冢冥讠讦讧讪讴讵讷诂诃诋诏诎诒诓诔诖诘诙诜诟诠诤诨诩诮诰诳诶诹诼诿谀谂谄谇谌谏谑谒谔谕谖谙谛谘谝谟谠谡谥谧谪谫谮谯谲谳谵谶卩卺阝阢阡阱阪阽阼陂陉陔陟陧陬陲陴隈隍隗隰邗邛邝邙邬邡邴邳邶邺邸邰郏郅邾郐郄郇郓郦郢郜郗郛郫郯郾鄄鄢鄞鄣鄱鄯鄹酃酆刍奂劢劬劭劾哿勐勖勰叟燮矍廴凵凼鬯厶弁畚巯坌垩垡塾墼壅壑圩圬圪圳圹圮圯坜圻坂坩垅坫垆坼坻坨坭坶坳垭垤垌垲埏垧垴垓垠埕埘埚埙埒垸埴埯埸埤埝堋堍埽埭堀堞堙塄堠塥塬墁墉墚墀馨鼙懿艹艽艿芏芊芨芄芎芑芗芙芫芸芾芰苈苊苣芘芷芮苋苌苁芩芴芡芪芟苄苎芤苡茉苷苤茏茇苜苴苒苘茌苻苓茑茚茆茔茕苠苕茜荑荛荜茈莒茼茴茱莛荞茯荏荇荃荟荀茗荠茭茺茳荦荥荨茛荩荬荪荭荮莰荸莳莴莠莪莓莜莅荼莶莩荽莸荻莘莞莨莺莼菁萁菥菘堇萘萋菝菽菖萜萸萑萆菔菟萏萃菸菹菪菅菀萦菰菡葜葑葚葙葳蒇蒈葺蒉葸萼葆葩葶蒌蒎萱葭蓁蓍蓐蓦蒽蓓蓊蒿蒺蓠蒡蒹蒴蒗蓥蓣蔌甍蔸蓰蔹蔟蔺蕖蔻蓿蓼蕙蕈蕨蕤蕞蕺瞢蕃蕲蕻薤薨薇薏蕹薮薜薅薹薷薰藓藁藜藿蘧蘅蘩蘖蘼廾弈夼奁耷奕奚奘匏尢尥尬尴扌扪抟抻拊拚拗拮挢拶挹捋捃掭揶捱捺掎掴捭掬掊捩掮掼揲揸揠揿揄揞揎摒揆掾摅摁搋搛搠搌搦搡摞撄摭撖摺撷撸撙撺擀擐擗擤擢攉攥攮弋忒甙弑卟叱叽叩叨叻吒吖吆呋呒呓呔呖呃吡呗呙吣吲咂咔呷呱呤咚咛咄呶呦咝哐咭哂咴哒咧咦哓哔呲咣哕咻咿哌哙哚哜咩咪咤哝哏哞唛哧唠哽唔哳唢唣唏唑唧唪啧喏喵啉啭啁啕唿啐唼唷啖啵啶啷唳唰啜喋嗒喃喱喹喈喁喟啾嗖喑啻嗟喽喾喔喙嗪嗷嗉嘟嗑嗫嗬嗔嗦嗝嗄嗯嗥嗲嗳嗌嗍嗨嗵嗤辔嘞嘈嘌嘁嘤嘣嗾嘀嘧嘭噘嘹噗嘬噍噢噙噜噌噔嚆噤噱噫噻噼嚅嚓嚯囔囗囝囡囵囫囹囿圄圊圉圜帏帙帔帑帱帻帼帷幄幔幛幞幡岌屺岍岐岖岈岘岙岑岚岜岵岢岽岬岫岱岣峁岷峄峒峤峋峥崂崃崧崦崮崤崞崆崛嵘崾崴崽嵬嵛嵯嵝嵫嵋嵊嵩嵴嶂嶙嶝豳嶷巅彳彷徂徇徉後徕徙徜徨徭徵徼衢彡犭犰犴犷犸狃狁狎狍狒狨狯狩狲狴狷猁狳猃狺狻猗猓猡猊猞猝猕猢猹猥猬猸猱獐獍獗獠獬獯獾舛夥飧夤夂饣饧饨饩饪饫饬饴饷饽馀馄馇馊馍馐馑馓馔馕庀庑庋庖庥庠庹庵庾庳赓廒廑廛廨廪膺忄忉忖忏怃忮怄忡忤忾怅怆忪忭忸怙怵怦怛怏怍怩怫怊怿怡恸恹恻恺恂恪恽悖悚悭悝悃悒悌悛惬悻悱惝惘惆惚悴愠愦愕愣惴愀愎愫慊慵憬憔憧憷懔懵忝隳闩闫闱闳闵闶闼闾阃阄阆阈阊阋阌阍阏阒阕阖阗阙阚丬爿戕氵汔汜汊沣沅沐沔沌汨汩汴汶沆沩泐泔沭泷泸泱泗沲泠泖泺泫泮沱泓泯泾洹洧洌浃浈洇洄洙洎洫浍洮洵洚浏浒浔洳涑浯涞涠浞涓涔浜浠浼浣渚淇淅淞渎涿淠渑淦淝淙渖涫渌涮渫湮湎湫溲湟溆湓湔渲渥湄滟溱溘滠漭滢溥溧溽溻溷滗溴滏溏滂溟潢潆潇漤漕滹漯漶潋潴漪漉漩澉澍澌潸潲潼潺濑濉澧澹澶濂濡濮濞濠濯瀚瀣瀛瀹瀵灏灞宀宄宕宓宥宸甯骞搴寤寮褰寰蹇謇辶迓迕迥迮迤迩迦迳迨逅逄逋逦逑逍逖逡逵逶逭逯遄遑遒遐遨遘遢遛暹遴遽邂邈邃邋彐彗彖彘尻咫屐屙孱屣屦羼弪弩弭艴弼鬻屮妁妃妍妩妪妣妗姊妫妞妤姒妲妯姗妾娅娆姝娈姣姘姹娌娉娲娴娑娣娓婀婧婊婕娼婢婵胬媪媛婷婺媾嫫媲嫒嫔媸嫠嫣嫱嫖嫦嫘嫜嬉嬗嬖嬲嬷孀尕尜孚孥孳孑孓孢驵驷驸驺驿驽骀骁骅骈骊骐骒骓骖骘骛骜骝骟骠骢骣骥骧纟纡纣纥纨纩纭纰纾绀绁绂绉绋绌绐绔绗绛绠绡绨绫绮绯绱绲缍绶绺绻绾缁缂缃缇缈缋缌缏缑缒缗缙缜缛缟缡缢缣缤缥缦缧缪缫缬缭缯缰缱缲缳缵幺畿巛甾邕玎玑玮玢玟珏珂珑玷玳珀珉珈珥珙顼琊珩珧珞玺珲琏琪瑛琦琥琨琰琮琬琛琚瑁瑜瑗瑕瑙瑷瑭瑾璜璎璀璁璇璋璞璨璩璐璧瓒璺韪韫韬杌杓杞杈杩枥枇杪杳枘枧杵枨枞枭枋杷杼柰栉柘栊柩枰栌柙枵柚枳柝栀柃枸柢栎柁柽栲栳桠桡桎桢桄桤梃栝桕桦桁桧桀栾桊桉栩梵梏桴桷梓桫棂楮棼椟椠棹椤棰椋椁楗棣椐楱椹楠楂楝榄楫榀榘楸椴槌榇榈槎榉楦楣楹榛榧榻榫榭槔榱槁槊槟榕槠榍槿樯槭樗樘橥槲橄樾檠橐橛樵檎橹樽樨橘橼檑檐檩檗檫猷獒殁殂殇殄殒殓殍殚殛殡殪轫轭轱轲轳轵轶轸轷轹轺轼轾辁辂辄辇辋辍辎辏辘辚軎戋戗戛戟戢戡戥戤戬臧瓯瓴瓿甏甑甓攴旮旯旰昊昙杲昃昕昀炅曷昝昴昱昶昵耆晟晔晁晏晖晡晗晷暄暌暧暝暾曛曜曦曩贲贳贶贻贽赀赅赆赈赉赇赍赕赙觇觊觋觌觎觏觐觑牮犟牝牦牯牾牿犄犋犍犏犒挈挲掰搿擘耄毪毳毽毵毹氅氇氆氍氕氘氙氚氡氩氤氪氲攵敕敫牍牒牖爰虢刖肟肜肓肼朊肽肱肫肭肴肷胧胨胩胪胛胂胄胙胍胗朐胝胫胱胴胭脍脎胲胼朕脒豚脶脞脬脘脲腈腌腓腴腙腚腱腠腩腼腽腭腧塍媵膈膂膑滕膣膪臌朦臊膻臁膦欤欷欹歃歆歙飑飒飓飕飙飚殳彀毂觳斐齑斓於旆旄旃旌旎旒旖炀炜炖炝炻烀炷炫炱烨烊焐焓焖焯焱煳煜煨煅煲煊煸煺熘熳熵熨熠燠燔燧燹爝爨灬焘煦熹戾戽扃扈扉礻祀祆祉祛祜祓祚祢祗祠祯祧祺禅禊禚禧禳忑忐怼恝恚恧恁恙恣悫愆愍慝憩憝懋懑戆肀聿沓泶淼矶矸砀砉砗砘砑斫砭砜砝砹砺砻砟砼砥砬砣砩硎硭硖硗砦硐硇硌硪碛碓碚碇碜碡碣碲碹碥磔磙磉磬磲礅磴礓礤礞礴龛黹黻黼盱眄眍盹眇眈眚眢眙眭眦眵眸睐睑睇睃睚睨睢睥睿瞍睽瞀瞌瞑瞟瞠瞰瞵瞽町畀畎畋畈畛畲畹疃罘罡罟詈罨罴罱罹羁罾盍盥蠲钅钆钇钋钊钌钍钏钐钔钗钕钚钛钜钣钤钫钪钭钬钯钰钲钴钶钷钸钹钺钼钽钿铄铈铉铊铋铌铍铎铐铑铒铕铖铗铙铘铛铞铟铠铢铤铥铧铨铪铩铫铮铯铳铴铵铷铹铼铽铿锃锂锆锇锉锊锍锎锏锒锓锔锕锖锘锛锝锞锟锢锪锫锩锬锱锲锴锶锷锸锼锾锿镂锵镄镅镆镉镌镎镏镒镓镔镖镗镘镙镛镞镟镝镡镢镤镥镦镧镨镩镪镫镬镯镱镲镳锺矧矬雉秕秭秣秫稆嵇稃稂稞稔稹稷穑黏馥穰皈皎皓皙皤瓞瓠甬鸠鸢鸨鸩鸪鸫鸬鸲鸱鸶鸸鸷鸹鸺鸾鹁鹂鹄鹆鹇鹈鹉鹋鹌鹎鹑鹕鹗鹚鹛鹜鹞鹣鹦鹧鹨鹩鹪鹫鹬鹱鹭鹳疒疔疖疠疝疬疣疳疴疸痄疱疰痃痂痖痍痣痨痦痤痫痧瘃痱痼痿瘐瘀瘅瘌瘗瘊瘥瘘瘕瘙瘛瘼瘢瘠癀瘭瘰瘿瘵癃瘾瘳癍癞癔癜癖癫癯翊竦穸穹窀窆窈窕窦窠窬窨窭窳衤衩衲衽衿袂裆袷袼裉裢裎裣裥裱褚裼裨裾裰褡褙褓褛褊褴褫褶襁襦疋胥皲皴矜耒耔耖耜耠耢耥耦耧耩耨耱耋耵聃聆聍聒聩聱覃顸颀颃颉颌颍颏颔颚颛颞颟颡颢颥颦虍虔虬虮虿虺虼虻蚨蚍蚋蚬蚝蚧蚣蚪蚓蚩蚶蛄蚵蛎蚰蚺蚱蚯蛉蛏蚴蛩蛱蛲蛭蛳蛐蜓蛞蛴蛟蛘蛑蜃蜇蛸蜈蜊蜍蜉蜣蜻蜞蜥蜮蜚蜾蝈蜴蜱蜩蜷蜿螂蜢蝽蝾蝻蝠蝰蝌蝮螋蝓蝣蝼蝤蝙蝥螓螯螨蟒蟆螈螅螭螗螃螫蟥螬螵螳蟋蟓螽蟑蟀蟊蟛蟪蟠蟮蠖蠓蟾蠊蠛蠡蠹蠼缶罂罄罅舐竺竽笈笃笄笕笊笫笏筇笸笪笙笮笱笠笥笤笳笾笞筘筚筅筵筌筝筠筮筻筢筲筱箐箦箧箸箬箝箨箅箪箜箢箫箴篑篁篌篝篚篥篦篪簌篾篼簏簖簋簟簪簦簸籁籀臾舁舂舄臬衄舡舢舣舭舯舨舫舸舻舳舴舾艄艉艋艏艚艟艨衾袅袈裘裟襞羝羟羧羯羰羲籼敉粑粝粜粞粢粲粼粽糁糇糌糍糈糅糗糨艮暨羿翎翕翥翡翦翩翮翳糸絷綦綮繇纛麸麴赳趄趔趑趱赧赭豇豉酊酐酎酏酤酢酡酰酩酯酽酾酲酴酹醌醅醐醍醑醢醣醪醭醮醯醵醴醺豕鹾趸跫踅蹙蹩趵趿趼趺跄跖跗跚跞跎跏跛跆跬跷跸跣跹跻跤踉跽踔踝踟踬踮踣踯踺蹀踹踵踽踱蹉蹁蹂蹑蹒蹊蹰蹶蹼蹯蹴躅躏躔躐躜躞豸貂貊貅貘貔斛觖觞觚觜觥觫觯訾謦靓雩雳雯霆霁霈霏霎霪霭霰霾龀龃龅龆龇龈龉龊龌黾鼋鼍隹隼隽雎雒瞿雠銎銮鋈錾鍪鏊鎏鐾鑫鱿鲂鲅鲆鲇鲈稣鲋鲎鲐鲑鲒鲔鲕鲚鲛鲞鲟鲠鲡鲢鲣鲥鲦鲧鲨鲩鲫鲭鲮鲰鲱鲲鲳鲴鲵鲶鲷鲺鲻鲼鲽鳄鳅鳆鳇鳊鳋鳌鳍鳎鳏鳐鳓鳔鳕鳗鳘鳙鳜鳝鳟鳢靼鞅鞑鞒鞔鞯鞫鞣鞲鞴骱骰骷鹘骶骺骼髁髀髅髂髋髌髑魅魃魇魉魈魍魑飨餍餮饕饔髟髡髦髯髫髻髭髹鬈鬏鬓鬟鬣麽麾縻麂麇麈麋麒鏖麝麟黛黜黝黠黟黢黩黧黥黪黯鼢鼬鼯鼹鼷鼽鼾齄";
            byte[] bytes = new byte[2];
            string chrs = "";
            for (int i = 0; i < hz.Length; i++)
            {
                // Each character is encoded on its own with the system default code page; for
                // ASCII input the first byte is the character's own code.
                bytes = System.Text.Encoding.Default.GetBytes(hz[i].ToString());
                // A first byte below 176, which covers all ASCII, copies the character through
                // unchanged. Letters and digits therefore survive and are uppercased at the end,
                // so "a1" gives "A1".
                if (bytes[0] < 176)
                {
                    chrs += hz[i];
                }
                else if (bytes[0] >= 176 && bytes[0] <= 215)
                {

                    // The chain tests boundaries in order from z down to a with CompareTo and
                    // takes the first boundary the character sorts at or after. A character
                    // sorting before the last boundary matches nothing and is dropped. CompareTo
                    // is culture-sensitive, so the outcome follows the current culture's
                    // collation. A first byte of exactly 215 is handled by this branch, so the
                    // table lookup below only sees bytes above 215.
                    if (hz[i].ToString().CompareTo("匝") >= 0)
                        chrs += "z";
                    else if (hz[i].ToString().CompareTo("压") >= 0)
                        chrs += "y";
                    else if (hz[i].ToString().CompareTo("昔") >= 0)
                        chrs += "x";
                    else if (hz[i].ToString().CompareTo("挖") >= 0)
                        chrs += "w";
                    else if (hz[i].ToString().CompareTo("塌") >= 0)
                        chrs += "t";
                    else if (hz[i].ToString().CompareTo("撒") >= 0)
                        chrs += "s";
                    else if (hz[i].ToString().CompareTo("然") >= 0)
                        chrs += "r";
                    else if (hz[i].ToString().CompareTo("期") >= 0)
                        chrs += "q";
                    else if (hz[i].ToString().CompareTo("啪") >= 0)
                        chrs += "p";
                    else if (hz[i].ToString().CompareTo("哦") >= 0)
                        chrs += "o";
                    else if (hz[i].ToString().CompareTo("拿") >= 0)
                        chrs += "n";
                    else if (hz[i].ToString().CompareTo("妈") >= 0)
                        chrs += "m";
                    else if (hz[i].ToString().CompareTo("垃") >= 0)
                        chrs += "l";
                    else if (hz[i].ToString().CompareTo("喀") >= 0)
                        chrs += "k";
                    else if (hz[i].ToString().CompareTo("击") >= 0)
                        chrs += "j";
                    else if (hz[i].ToString().CompareTo("哈") >= 0)
                        chrs += "h";
                    else if (hz[i].ToString().CompareTo("噶") >= 0)
                        chrs += "g";
                    else if (hz[i].ToString().CompareTo("发") >= 0)
                        chrs += "f";
                    else if (hz[i].ToString().CompareTo("蛾") >= 0)
                        chrs += "e";
                    else if (hz[i].ToString().CompareTo("搭") >= 0)
                        chrs += "d";
                    else if (hz[i].ToString().CompareTo("擦") >= 0)
                        chrs += "c";
                    else if (hz[i].ToString().CompareTo("芭") >= 0)
                        chrs += "b";
                    else if (hz[i].ToString().CompareTo("啊") >= 0)
                        chrs += "a";
                }
                else if (bytes[0] >= 215)
                {
                    // Finds the character's position in GBK and appends the letter at the same
                    // index of ALL. A character missing from GBK adds nothing.
                    int index = GBK.IndexOf(hz[i].ToString(), 0);
                    if (index >= 0)
                        chrs += ALL.Substring(index, 1);
                }
            }
            // ToUpper also affects the characters copied through by the first branch, not only the
            // letters added by the other two.
            return chrs.ToUpper();
        }
        /// <summary>
        /// 判断字符串是否为数值
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsNumber(string strNumber)
        {
            // True only for a non-empty string made solely of the ASCII digits 0–9: "007" passes,
            // while "-5", "1.0" and " 5" fail. A null argument gets past the != "" test, and then
            // Regex.IsMatch throws ArgumentNullException.
            Regex notNumberReg = new Regex(@"[^0-9]");
            return strNumber != "" && !notNumberReg.IsMatch(strNumber);
        }

        /// <summary>
        /// 判断字符串是否为浮点数
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsFloat(string strNumber)
        {
            // All three tests must pass: no character other than digits and '.', the text must end
            // in a digit, and there must be fewer than two dots. "3.14", ".5" and "7" return true.
            // "5." fails the ending test, "1.2.3" the dot test, "" the ending test, and "-1" the
            // character test.
            Regex notNumberReg = new Regex(@"[^0-9.]");
            // The second alternative is not anchored at the start, so it only requires the string
            // to end in one or more digits. The first test has already ruled out every other
            // character.
            Regex fullFloatReg = new Regex(@"^[.][0-9]+$|[0-9]*[.]*[0-9]+$");
            // Matches wherever two dots appear with only digits between them; any string that
            // passed the first test has only digits there.
            Regex notFLoatReg = new Regex(@"[0-9]*[.][0-9]*[.][0-9]*");
            if (notNumberReg.IsMatch(strNumber) || !fullFloatReg.IsMatch(strNumber) || notFLoatReg.IsMatch(strNumber))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 计算字符串的字节数
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static int strLength(string str)
        {
            // Counts bytes, not characters, in the system default encoding: "abc" gives 3, while a
            // character that takes two bytes in that code page counts as 2. The figure can differ
            // between machines with different default code pages.
            byte[] bb = System.Text.Encoding.Default.GetBytes(str);
            return bb.Length;
        }
        /// <summary>
        /// 截取要求长度字符串 汉字2个字节 字母1个字节
        /// </summary>
        /// <param name="stringToSub">待截取的字符串</param>
        /// <param name="length">需要截取的长度</param>
        /// <returns>子字符串</returns>
        public static string GetFirstString(string stringToSub, int length)
        {
            // Counts each character in U+4E00–U+9FA5 as 2 units and any other character as 1. It
            // keeps appending until the running total exceeds length, then drops the last
            // character and appends "...". With length 4, "ab中文" gives totals 1, 2, 4 and 6; 6
            // exceeds 4, so 文 is removed and "ab中..." is returned. The ellipsis is not counted
            // against length.
            Regex regex = new Regex("[\u4e00-\u9fa5]+",
                RegexOptions.Compiled);
            char[] stringChar = stringToSub.ToCharArray();
            StringBuilder sb = new StringBuilder();
            int nLength = 0;
            bool isCut = false;
            for (int i = 0; i < stringChar.Length; i++)
            {
                if (regex.IsMatch(stringChar[i].ToString()))
                {
                    sb.Append(stringChar[i]);
                    nLength += 2;
                }
                else
                {
                    sb.Append(stringChar[i]);
                    nLength = nLength + 1;
                }

                // The check runs after the append, so the character that pushes the total over the
                // limit is always the one removed. With length 0 or a negative length, any
                // non-empty input becomes just "...".
                if (nLength > length)
                {
                    sb.Remove(sb.Length - 1, 1);
                    isCut = true;
                    break;
                }
            }
            // isCut is set only when a character was removed, so a string whose total is at most
            // length comes back whole with no "...".
            if (isCut)
                return sb.ToString() + "...";
            else
                return sb.ToString();
        }
        /// <summary>
        /// 判断读出的值是不是数据库值
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        public static string setDBNull(object dr)
        {
            // Turns a database cell into text: DBNull.Value becomes "" and anything else its
            // ToString. A plain null reference is not DBNull, so it reaches dr.ToString() and
            // throws NullReferenceException.
            if (dr == DBNull.Value)
                return "";
            else
                return dr.ToString();
        }
        /// <summary>
        /// 返回流水号
        /// </summary>
        /// <param name="xh"></param>
        /// <returns></returns>
        private static string getxh(int xh)     //处理流水号返回用0补位
        {
            // Left-pads the counter with zeros to at least four characters: 7 gives "0007" and 123
            // gives "0123". 12345 keeps all five digits, so the serial part grows wider after 9999
            // rather than being cut.
            string c = xh.ToString();
            while ((c.Length - 4) < 0)
            {
                c = "0" + c;
            }
            return c;
        }
        /// <summary>
        /// 返回日期
        /// </summary>
        /// <returns></returns>
        private static string getrq()
        {
            // Takes the two-digit year from characters 2 and 3 of the four-digit year, then adds
            // the zero-padded month and day, giving six characters in yymmdd order. This rq value
            // groups the dated counters in sys_lshglb.
            string year = DateTime.Today.Year.ToString().Substring(2, 2);
            string month = DateTime.Today.Month.ToString();
            string day = DateTime.Today.Day.ToString();
            // Month and Day come back without leading zeros, so a month of 3 is padded to "03";
            // the day is treated the same way below.
            if (month.Length == 1)
            {
                month = "0" + month;
            }
            if (day.Length == 1)
            {
                day = "0" + day;
            }
            return year + month + day;
        }
        /// <summary>
        /// 补全
        /// </summary>
        /// <param name="ws"></param>
        /// <param name="pid"></param>
        /// <returns></returns>
        public static string getxh(int ws, string pid)
        {
            // shu holds one character per position, with index 0 the rightmost, so the carry can
            // move from index 0 upwards.
            string[] shu = new string[ws];
            string pid_ = pid;
            // Adds ws - pid.Length zeros in front; with pid "1" and ws 4 that is three zeros,
            // giving "0001".
            if (pid.Length < ws)
            {

                for (int i = pid.Length; i < ws; i++)
                {
                    pid_ = "0" + pid_;
                }
            }

            for (int xx = 0; xx < ws; xx++)
            {
                // Reading from the end makes shu[0] the last character. When pid_ has more than ws
                // characters, the leading ones are never read and are lost from the result.
                shu[xx] = (pid_.ToUpper().Substring(pid_.Length - xx - 1, 1));

            }
            pid_ = "";

            // jw is the carry and starts at 1, which is the increment itself. Once a position
            // absorbs it, jw drops to 0 and the remaining positions are copied unchanged.
            int jw = 1;
            for (int xx = 0; xx < ws; xx++)
            {
                int aaa = ASC(shu[xx]);
                // ASC returns the single byte for these one-character strings, so 48–57 are
                // '0'–'9' and 65–90 are 'A'–'Z'.
                if ((aaa > 47) & (aaa < 58))
                {
                    aaa = aaa + jw; jw = 0;
                    // Past '9' the digit becomes 'A' in place with no carry, so "9" steps to "A"
                    // rather than to "10".
                    if (aaa > 57) { aaa = ASC("A"); }
                }
                else if ((aaa >= 65) & (aaa <= 90))
                {
                    aaa = aaa + jw; jw = 0;
                    // Past 'Z' the position wraps to '0' and sets the carry for the next position
                    // to the left, so "0Z" becomes "10".
                    if (aaa > 90)
                    {
                        aaa = ASC("0"); jw = 1;
                    }

                }

                // Characters that are neither digits nor A–Z pass through unchanged and leave jw
                // as it was, so a pending carry skips over them to the next position. Prepending
                // each character restores left-to-right order.
                shu[xx] = ((char)aaa).ToString();
                pid_ = shu[xx] + pid_;
            }
            return pid_;
        }
        /// <summary>
        /// 返回年月日，1，2流水号
        /// </summary>
        /// <param name="tablename">模块流水号表</param>
        /// <param name="lm"></param>
        /// <returns></returns>
        public static string getlsh(string tablename, string lm)
        {
            // Keys are lowercased and quote-doubled before being placed into the SQL, so "Orders"
            // and "orders" share one counter row.
            tablename = tablename.ToLower();
            lm = lm.ToLower();
            tablename = tablename.Replace("'", "''");
            lm = lm.Replace("'", "''");


            // This form opens its own connection from DataBase.Conn and runs the count, read,
            // update or insert on it. It closes the connection on success, and in the catch before
            // rethrowing. The result is rq from getrq plus a counter that restarts at 1 for every
            // new rq.
            OleDbConnection conn = DataBase.Conn();
            OleDbCommand cmd;
            string rq;
            int i;
            string lsh = "";
            // rq is computed once before any query, so every statement in this call uses the same
            // day.
            rq = getrq();
            conn.Open();

            try
            {

                // One row per (bm, lm, rq) holds the last counter issued, in xh. A count of zero
                // means no number has been issued for this key on this day yet.
                cmd = new OleDbCommand("select count(*) from sys_lshglb where bm='" + tablename + "' and lm='" + lm + "' and rq='" + rq + "'", conn);
                i = int.Parse(cmd.ExecuteScalar().ToString());
                if (i > 0)
                {
                    cmd.CommandText = "select xh from sys_lshglb where bm='" + tablename + "' and lm='" + lm + "' and rq='" + rq + "'";
                    int newlsh = int.Parse(cmd.ExecuteScalar().ToString());
                    int newlsh_ = newlsh + 1;
                    // The stored counter moves up by one before the result is built from the same
                    // value, so the row always holds the last number handed out. For example, xh 6
                    // is updated to 7 and the call returns rq followed by "0007".
                    cmd.CommandText = "update sys_lshglb set xh=" + newlsh_.ToString() + " where bm='" + tablename + "' and lm='" + lm + "' and rq='" + rq + "'";
                    cmd.ExecuteNonQuery();

                    lsh = rq + getxh(newlsh + 1);

                }
                else
                {
                    // For the first number of the day, the row is created with xh 1 and the code
                    // ends in "0001"; the next call on the same day finds the row and returns
                    // "0002".
                    cmd.CommandText = "insert into sys_lshglb(xh,bm,lm,rq) values(1,'" + tablename + "','" + lm + "','" + rq + "')";
                    cmd.ExecuteNonQuery();
                    lsh = rq + "0001";
                }
            }
            catch
            {
                // The connection is closed before rethrowing so a failing query does not leave it
                // open. The bare throw keeps the original exception and its stack trace.
                conn.Close();
                throw;
            }
            conn.Close();

            return lsh;
        }
        /// <summary>
        /// 返回年月日，1，2流水号
        /// </summary>
        /// <param name="tablename">模块流水号表</param>
        /// <param name="lm"></param>
        /// <returns></returns>
        public static string getlsh(string tablename, string lm, OleDbTransaction tr)
        {
            // Uses the same counter logic as the overload above, but every command is bound to tr
            // and its connection. The counter change therefore commits or rolls back with the
            // caller's other work. The caller owns the connection: it must already be open, and it
            // is neither opened nor closed here.
            tablename = tablename.ToLower();
            lm = lm.ToLower();
            tablename = tablename.Replace("'", "''");
            lm = lm.Replace("'", "''");




            OleDbCommand cmd;
            string rq;
            int i;
            string lsh = "";
            rq = getrq();
            try
            {
                cmd = new OleDbCommand("select count(*) from sys_lshglb where bm='" + tablename + "' and lm='" + lm + "' and rq='" + rq + "'", tr.Connection);
                // A command on a connection with a pending OleDb transaction must have that
                // transaction assigned. The same cmd object is reused for the read, update and
                // insert, so all of them run inside tr.
                cmd.Transaction = tr;
                i = int.Parse(cmd.ExecuteScalar().ToString());

                if (i > 0)
                {
                    cmd.CommandText = "select xh from sys_lshglb where bm='" + tablename + "' and lm='" + lm + "' and rq='" + rq + "'";
                    int newlsh = int.Parse(cmd.ExecuteScalar().ToString());
                    int newlsh_ = newlsh + 1;
                    cmd.CommandText = "update sys_lshglb set xh=" + newlsh_.ToString() + " where bm='" + tablename + "' and lm='" + lm + "' and rq='" + rq + "'";
                    cmd.ExecuteNonQuery();

                    // newlsh + 1 equals the value just written to xh, which keeps the returned and
                    // stored numbers in step.
                    lsh = rq + getxh(newlsh + 1);

                }
                else
                {
                    cmd.CommandText = "insert into sys_lshglb(xh,bm,lm,rq) values(1,'" + tablename + "','" + lm + "','" + rq + "')";
                    cmd.ExecuteNonQuery();
                    lsh = rq + "0001";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }


            return lsh;
        }
        /// <summary>
        /// 返回1位36进制流水号,1年10万流水
        /// </summary>
        /// <param name="tablename">模块流水号表</param>
        /// <param name="lm">并发量</param>
        /// <returns></returns>
        static public string getlsh36(OleDbTransaction tr, string tablename, string lm)
        {
            // Keeps a four-character code, whose positions run through 0–9 and then A–Z, in the rq
            // column of the sys_lshglb row marked xh = 1 for (bm, lm), with no date part. Each
            // call advances the code through getxh and returns the new value. The first call
            // stores and returns "0001"; later calls give "0002" … "0009" and then "000A". All
            // statements run inside tr through DataBase.Exe_Scalar and Exe_cmd.
            tablename = tablename.ToLower();
            // lm is lowercased except for the exact value "X", which stays uppercase, so "X" and
            // "x" name different counter rows.
            if (lm != "X") lm = lm.ToLower();
            tablename = tablename.Replace("'", "''");
            lm = lm.Replace("'", "''");
            int i;
            string lsh = "";
            try
            {

                // OleDbIsNull wraps count(*) in the dialect's null replacement, and the scalar's
                // text is then parsed as an integer.
                i = int.Parse(DataBase.Exe_Scalar("select " + OleDbIsNull("count(*)", "0") + " from sys_lshglb where bm='" + tablename + "' and lm='" + lm + "'", tr));

                if (i > 0)
                {
                    // A null rq is read as '0001' through OleDbIsNull and is then advanced to
                    // "0002".
                    lsh = DataBase.Exe_Scalar("select " + OleDbIsNull("rq", "'0001'") + " from sys_lshglb where bm='" + tablename + "' and lm='" + lm + "' and xh=1", tr);

                    // "0000" is what getxh produces when "ZZZZ" wraps. A stored "0000" is returned
                    // as is and the row is not updated, so every later call also receives "0000".
                    if (lsh != "0000")
                    {
                        // getxh(4, ...) pads a shorter stored value to four characters, or keeps
                        // only the last four of a longer one, before incrementing.
                        lsh = getxh(4, lsh);
                        DataBase.Exe_cmd("update sys_lshglb set rq='" + lsh + "' where bm='" + tablename + "' and lm='" + lm + "' and xh=1", tr);
                    }

                }
                else
                {
                    // The row is created with the code already at "0001", so the value returned by
                    // this call is also the one stored.
                    DataBase.Exe_cmd("insert into sys_lshglb(xh,bm,lm,rq) values(1,'" + tablename + "','" + lm + "','0001')", tr);
                    lsh = "0001";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }


            return lsh;
        }


        /// <summary>
        /// 返回1位36进制流水号,1年10万流水
        /// </summary>
        /// <param name="tablename">模块流水号表</param>
        /// <param name="lm">并发量</param>
        /// <returns></returns>
        static public string getlsh36(string tablename, string lm)
        {
            // Same logic as the transactional getlsh36, but each statement goes through the
            // DataBase overloads without a transaction, so the count, the read and the update are
            // separate executions.
            tablename = tablename.ToLower();
            if (lm != "X") lm = lm.ToLower();
            tablename = tablename.Replace("'", "''");
            lm = lm.Replace("'", "''");
            int i;
            string lsh = "";
            try
            {

                // Same null-safe count as in the transactional form.
                i = int.Parse(DataBase.Exe_Scalar("select " + OleDbIsNull("count(*)", "0") + " from sys_lshglb where bm='" + tablename + "' and lm='" + lm + "'"));

                if (i > 0)
                {
                    lsh = DataBase.Exe_Scalar("select " + OleDbIsNull("rq", "'0001'") + " from sys_lshglb where bm='" + tablename + "' and lm='" + lm + "' and xh=1");

                    if (lsh != "0000")
                    {
                        lsh = getxh(4, lsh);
                        DataBase.Exe_cmd("update sys_lshglb set rq='" + lsh + "' where bm='" + tablename + "' and lm='" + lm + "' and xh=1");
                    }

                }
                else
                {
                    DataBase.Exe_cmd("insert into sys_lshglb(xh,bm,lm,rq) values(1,'" + tablename + "','" + lm + "','0001')");
                    lsh = "0001";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }


            return lsh;
        }
        /// <summary>
        /// 返回数值型流水号
        /// </summary>
        /// <param name="tablename">模块流水号表</param>
        /// <param name="lm">并发量</param>
        /// <returns>
        /// 返回用流水号全部为数值型的流水号
        /// </returns>
        public static string getlshSZ(string tablename, string lm)
        {
            // Decimal counterpart of getlsh36: the rq column of the xh = 1 row holds an integer as
            // text, which is parsed, increased by one, written back and returned. The first call
            // stores and returns "1", and later calls give "2", "3" and so on, with no padding.
            tablename = tablename.ToLower();
            if (lm != "X") lm = lm.ToLower();
            tablename = tablename.Replace("'", "''");
            lm = lm.Replace("'", "''");
            int i;
            string lsh = "";
            try
            {

                i = int.Parse(DataBase.Exe_Scalar("select " + OleDbIsNull("count(*)", "0") + " from sys_lshglb where bm='" + tablename + "' and lm='" + lm + "'"));
                if (i > 0)
                {

                    // A null rq is read as '0001', which int.Parse turns into 1, so that call
                    // returns "2".
                    lsh = DataBase.Exe_Scalar("select " + OleDbIsNull("rq", "'0001'") + " from sys_lshglb where bm='" + tablename + "' and lm='" + lm + "' and xh=1");
                    // A stored value that is not an integer, such as a code written by getlsh36
                    // under the same keys, makes int.Parse throw FormatException. A value above
                    // int.MaxValue throws OverflowException.
                    int ii = int.Parse(lsh);
                    ii++;
                    DataBase.Exe_cmd("update sys_lshglb set rq='" + ii.ToString() + "' where bm='" + tablename + "' and lm='" + lm + "' and xh=1");

                    lsh = ii.ToString();
                }
                else
                {
                    DataBase.Exe_cmd("insert into sys_lshglb(xh,bm,lm,rq) values(1,'" + tablename + "','" + lm + "','1')");
                    lsh = "1";

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }


            return lsh;
        }
        /// <summary>
        /// 三种数据库通用的当前日期函数
        /// </summary>
        /// <returns></returns>
        public static string OleDbgetdate()
        {
            // DataBase.OleDbClass returns a dialect code. Codes "0", "1" and "2" each select their
            // own current-date expression, and any other value falls back to the "0" form,
            // getdate().
            string fl = DataBase.OleDbClass();
            switch (fl)
            {
                case "0":
                    return "getdate()";
                case "1":
                    return "sysdate";
                case "2":
                    return "date()";
            }
            return "getdate()";
        }

        /// <summary>
        /// NULL取值
        /// </summary>
        /// <returns></returns>
        public static string OleDbIsNull(string y,string nvl)
        {
            // Builds a null-replacement expression around y: isnull(y,nvl) for "0" and nvl(y,nvl)
            // for "1". For "2" it builds an iif that tests isnull(y) and otherwise returns y, so y
            // appears twice in that form. Both arguments are inserted verbatim, so nvl must
            // already be a SQL literal such as '0001' with its quotes.
            string fl = DataBase.OleDbClass();
            switch (fl)
            {
                case "0":
                    return "isnull(" + y + "," + nvl + ")";
                case "1":
                    return "nvl(" + y + "," + nvl + ")";
                case "2":
                    return "iif(isnull(" + y + ")," + nvl + "," + y + ")";
            }
            return "isnull(" + y + "," + nvl + ")";
        }


        /// <summary>
        /// 日期类型强制转换
        /// </summary>
        /// <returns></returns>
        public static string OleDbStrToDate(string date)
        {
            // A null or empty date is replaced by today's date in the current culture's short date
            // pattern. The text is placed between single quotes as is. Code "1" parses it with the
            // pattern yyyy-mm-dd hh24:mi:ss, and code "2" with datevalue.
            if (date == null || date == "") date = DateTime.Today.ToShortDateString();
            string fl = DataBase.OleDbClass();
            switch (fl)
            {
                case "0":
                    return "'" + date + "'";
                case "1":
                    return "to_date('" + date + "','yyyy-mm-dd hh24:mi:ss')";
                case "2":
                    return "datevalue('" + date + "')";
            }
            return "'" + date + "'";
        }


        /// <summary>
        /// 日期类型强制转换
        /// </summary>
        /// <returns></returns>
        public static string OleDbStrToDateTime(string date)
        {
            // Identical to OleDbStrToDate apart from the minute token in the code "1" pattern,
            // which is written MI here and mi there.
            if (date == null || date == "") date = DateTime.Today.ToShortDateString();
            string fl = DataBase.OleDbClass();
            switch (fl)
            {
                case "0":
                    return "'" + date + "'";
                case "1":
                    return "to_date('" + date + "','yyyy-mm-dd hh24:MI:ss')";
                case "2":
                    return "datevalue('" + date + "')";
            }
            return "'" + date + "'";
        }



        /// <summary>
        /// 得到年份
        /// </summary>
        /// <returns></returns>
        public static string OleDBGetYear(string date)
        {
            // Only codes "0" and "1" have their own year expression; "2" and any other code use
            // year(date). date is inserted as a SQL expression, not as a quoted literal.
            string fl = DataBase.OleDbClass();
            switch (fl)
            {
                case "0":
                    return "year(" + date + ")";
                case "1":
                    return "to_char(" + date + ",'yyyy')";
            }
            return "year(" + date + ")";
        }

        /// <summary>
        /// 得到月份
        /// </summary>
        /// <returns></returns>
        public static string OleDBGetMonth(string date)
        {
            // Month counterpart of OleDBGetYear: code "1" formats the date with to_char and 'mm',
            // and every other code uses month(date).
            string fl = DataBase.OleDbClass();
            switch (fl)
            {
                case "0":
                    return "month(" + date + ")";
                case "1":
                    return "to_char(" + date + ",'mm')";
            }
            return "month(" + date + ")";
        }



        /// <summary>
        /// 字符型向数值性转换
        /// </summary>
        /// <returns>
        /// </returns>
        public static string OleStrToNUM(string str)
        {
            // Wraps a SQL expression in a conversion to a number: to_number for code "1", and cast
            // as numeric for "0" and every other code.
            string fl = DataBase.OleDbClass();
            switch (fl)
            {
                case "0":
                    return "cast(" + str + " as numeric)";
                case "1":
                    return "to_number(" + str + ")";
            }
            return "cast(" + str + " as numeric)";
        }


        /// <summary>
        /// 数值性向字符型转换
        /// </summary>
        /// <returns>
        /// </returns>
        public static string OleNUMToStr(string str)
        {
            // Inverse of OleStrToNUM: to_char for code "1", and cast as varchar for "0" and every
            // other code.
            string fl = DataBase.OleDbClass();
            switch (fl)
            {
                case "0":
                    return "cast(" + str + " as varchar)";
                case "1":
                    return "to_char(" + str + ")";
            }
            return "cast(" + str + " as varchar)";
        }

        /// <summary>
        /// 字符增加符号
        /// </summary>
        /// <returns>
        /// </returns>
        public static string OleDbStrAdd()
        {
            // Returns the string-concatenation operator for the dialect: "||" only for code "1",
            // and "+" for every other code.
            string fl = DataBase.OleDbClass();
            switch (fl)
            {
                case "0":
                    return "+";
                case "1":
                    return "||";
                case "2":
                    return "+";
            }
            return "+";
        }


        /// <summary>
        /// 截取字符串
        /// </summary>
        /// <returns>
        /// </returns>
        public static string OleDbStrSub(string str, string star, string length)
        {
            // Builds a substring expression from SQL text for the source, start and length. Code
            // "1" uses Substr and all other codes use Substring, with the arguments in the same
            // order.
            string fl = DataBase.OleDbClass();
            switch (fl)
            {
                case "0":
                    return "Substring(" + str + "," + star + "," + length + ")";
                case "1":
                    return "Substr(" + str + "," + star + "," + length + ")";
                case "2":
                    return "Substring(" + str + "," + star + "," + length + ")";
            }
            return "Substring(" + str + "," + star + "," + length + ")";
        }

        /// <summary>
        /// 时间加月份函数
        /// </summary>
        /// <returns>
        /// </returns>
        public static string OleDbAddMonth(string col, int month)
        {
            // month is written as an integer literal and col as a SQL expression. Code "1" gets
            // add_months; every other code gets dateadd with the mm datepart.
            string fl = DataBase.OleDbClass();
            switch (fl)
            {
                case "0":
                    return "dateadd(mm, " + month + ", " + col + ")";
                case "1":
                    return "add_months(" + col + ", " + month + ")";
            }
            return "dateadd(mm, " + month + ", " + col + ")";
        }

        /// <summary>
        /// 返回日期在当月的第几周
        /// </summary>
        /// <returns>
        /// </returns>
        public static int WeekOfMonth(DateTime day)
        {
            int weekCount;
            int week1, week2;
            int dayo;
            int daytotal;

            // Builds the first of the month by formatting and re-parsing strings, so
            // DateTime.Parse must accept that year-month-day text under the current culture.
            DateTime d = DateTime.Parse(day.Year.ToString() + "-" + day.Month.ToString() + "-1");
            //求第一日为星期几,星期日为7
            week1 = int.Parse(DateTime.Parse(d.ToString("yyyy-MM-01")).DayOfWeek.ToString("d"));
            //求最后一天为星期几  
            week2 = int.Parse(DateTime.Parse(day.AddMonths(1).ToString("yyyy-MM-01")).AddDays(-1).DayOfWeek.ToString("d"));
            // DayOfWeek formatted with "d" gives 0 for Sunday through 6 for Saturday. Mapping 0 to
            // 7 makes Monday 1 and Sunday 7, the last day of the week.
            if (week1 == 0)
            {
                week1 = 7;
            }
            if (week2 == 0)
            {
                week2 = 7;
            }

            // daytotal is the last day of the month, found as the day before the first of the next
            // month, which works for months of 28 to 31 days.
            dayo = day.Day;
            daytotal = DateTime.Parse(day.AddMonths(1).ToString("yyyy-MM-01")).AddDays(-1).Day;
            // 7 - week1 + 1 is the number of days from the first of the month through its first
            // Sunday, 5 for a month starting on a Wednesday. Those days get weekCount 0, which is
            // reported as week 1.
            if (dayo <= (7 - week1 + 1) && week1 != 1)
                weekCount = 0;
            else if (dayo <= 7 && week1 == 1)
                weekCount = 1;
            else if ((dayo > daytotal - week2 && week2 != 7) || (week2 == 7 && dayo > daytotal - 7))
                weekCount = getWeekCount(day);
            else
            {
                // Later days are counted from the first Monday. With 5 leading days, day 10
                // becomes 5 and falls into full week 1; day 26 becomes 21, an exact multiple of 7,
                // so it stays in full week 3.
                dayo = dayo - (7 - week1 + 1);
                if (dayo % 7 == 0)
                    weekCount = dayo / 7;
                else
                    weekCount = dayo / 7 + 1;
            }

            // A position past the count from getWeekCount is reported as 0, which covers every day
            // of a trailing partial week. Otherwise the zero-based weekCount is shifted to
            // one-based.
            if (weekCount + 1 > getWeekCount(day)) return 0;

            return (weekCount + 1);
        }
        /// <summary>
        /// 获取一个月有多少周·
        /// </summary>
        /// <param name="day"></param>
        /// <returns></returns>
        public static int getWeekCount(DateTime day)
        {
            // Uses the same weekday encoding as WeekOfMonth. From the days in the month it
            // subtracts week2 days and, when the month does not start on a Monday, the leading
            // days up to the first Sunday. It divides the rest by 7 and adds 1. For a 30-day month
            // starting on a Wednesday and ending on a Thursday, that gives (30 - 4 - 5) / 7 + 1 =
            // 4.
            int count = 0;
            int week1, week2;
            int dayo;
            week1 = int.Parse(DateTime.Parse(day.ToString("yyyy-MM-01")).DayOfWeek.ToString("d"));
            week2 = int.Parse(DateTime.Parse(day.AddMonths(1).ToString("yyyy-MM-01")).AddDays(-1).DayOfWeek.ToString("d"));
            if (week1 == 0)
            {
                week1 = 7;
            }
            if (week2 == 0)
            {
                week2 = 7;
            }
            // Last day of the month, found the same way as daytotal in WeekOfMonth.
            dayo = DateTime.Parse(day.AddMonths(1).ToString("yyyy-MM-01")).AddDays(-1).Day;
            if (week1 != 1)
            {
                count = (dayo - week2 - (7 - week1 + 1)) / 7 + 1;
            }
            else//从第一周的第一天开始
            {
                count = (dayo - week2) / 7 + 1;
            }
            return count;
        }
        /// <summary>
        /// 添加操作日志
        /// </summary>
        /// <returns></returns>
        public static void addlog(string userid, string ip, string cz)
        {
            DataBase.Exe_cmd(
                "insert into sys_log (logid,username,ip,cz,czsj) values ('"
                + getlsh("sys_log", "logid")
                + "','" + setTrueString(userid).Replace("'", "''")
                + "','" + setTrueString(ip).Replace("'", "''")
                + "','" + setTrueString(cz).Replace("'", "''")
                + "'," + OleDbgetdate() + ")");
        }

        /// <summary>
        /// 添加操作日志
        /// </summary>
        /// <returns></returns>
        public static void addlog(string userid, string ip, string cz, OleDbTransaction tr)
        {
            try
            {
                DataBase.Exe_cmd(
                "insert into sys_log (logid,username,ip,cz,czsj) values ('"
                + getlsh("sys_log", "logid", tr)
                + "','" + setTrueString(userid).Replace("'", "''")
                + "','" + setTrueString(ip).Replace("'", "''")
                + "','" + setTrueString(cz).Replace("'", "''")
                + "'," + OleDbgetdate() + ")", tr);
            }
            catch (Exception)
            {

                // The bare throw passes the exception on unchanged, with its original stack trace.
                throw;
            }
        }
        /// <summary>
        /// 判断是否为日期
        /// </summary>
        /// <param name="strTime"></param>
        /// <returns></returns>
        public static bool IsTime(string strTime)
        {
            try
            {
                DateTime.Parse(strTime);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 获取当前单据CODE
        /// </summary>
        /// <param name="bs"></param>
        /// <returns></returns>
        public static string GetCode(BindingSource bs)
        {
            // bs must be bound to a DataTable or DataView so that Current is a DataRowView. An
            // empty source leaves Current null, and dr.Row then throws. A DBNull code becomes ""
            // through ToString.
            DataRowView dr = (DataRowView)bs.Current;
            return dr.Row["code"].ToString();
        }

        /// <summary>
        /// 修改自定义表
        /// </summary>
        /// <param name="dtc"></param>
        /// <param name="edit"></param>
        public static void CORtable(string tname, DataTable dtc, string edit, OleDbTransaction tr)
        {
            StringBuilder sb = new StringBuilder();
            string sql;
            List<string> sqlor;
            // During creation the index statements are collected in sqlor and run only after
            // CREATE TABLE and the primary key, because an index needs the table to exist.
            if (edit == "add")
            {
                sqlor = new List<string>();
                // Every generated table starts with CODE and LCODE, both varchar(50) not null;
                // CODE becomes the primary key below.
                sb.Append("create table " + sqlName(tname) + " ( CODE varchar(50) not null,LCODE varchar(50) not null");
                foreach (DataRow dr in dtc.Rows)
                {
                    sb.Append(",");
                    sb.Append(sqlName(dr["cname"].ToString()));
                    sb.Append(typeStr(dr));
                    if (setDBNull(dr["s"]) == "1")
                    {
                        // Index names follow IX_<table>_<column>, and the later DROP INDEX
                        // statements rebuild the same name, so both places must change together.
                        sqlor.Add("CREATE INDEX " + sqlName("IX_" + tname + "_" + dr["cname"].ToString()) + " ON " + sqlName(tname) + " (" + sqlName(dr["cname"].ToString()) + ")");
                    }
                    // The companion _MC column takes the same typeStr output as its main column,
                    // which is varchar(2000) for B, C, D and E.
                    if (setDBNull(dr["type"]) == "B" || setDBNull(dr["type"]) == "C" || setDBNull(dr["type"]) == "D" || setDBNull(dr["type"]) == "E")
                    {
                        sb.Append(",");
                        sb.Append(sqlName(dr["cname"].ToString() + "_MC"));
                        sb.Append(typeStr(dr));                        
                    }

                }
                // The fixed columns XGR, XGSJ, STATE, CONT and LCCODE follow the user-defined ones
                // in every generated table, and the closing parenthesis of CREATE TABLE is written
                // here.
                sb.Append(",XGR varchar(50),XGSJ datetime,STATE varchar(1),CONT varchar(2000),LCCODE varchar(50))");
                DataBase.Exe_cmd(sb.ToString(), tr);
                // The constraint name goes through sqlName, so a table named abc gets [ABC_PK] on
                // the code column.
                DataBase.Exe_cmd("alter table " + sqlName(tname) + " add constraint " + sqlName(tname + "_PK") + " primary key (code)",tr);
                foreach (string a in sqlor)
                {
                    sql = a;
                    DataBase.Exe_cmd(sql,tr);
                }
            }
            else
            {
                //添加列
                DataRow[] dradd = dtc.Select("", "", DataViewRowState.Added);
                // Each Added row becomes an ADD column statement. The companion _MC column follows
                // for types B–E, and the index follows when s is "1"; CREATE INDEX comes last
                // because it needs the column to exist.
                foreach (DataRow dr in dradd)
                {
                    sql = "ALTER table " + sqlName(tname) + " add " + sqlName(dr["cname"].ToString()) + typeStr(dr);
                    DataBase.Exe_cmd(sql, tr);

                    if (setDBNull(dr["type"]) == "B" || setDBNull(dr["type"]) == "C" || setDBNull(dr["type"]) == "D" || setDBNull(dr["type"]) == "E")
                    {                        
                            sql = "ALTER table " + sqlName(tname) + " add " + sqlName(dr["cname"].ToString() + "_MC") + typeStr(dr);
                        DataBase.Exe_cmd(sql, tr);

                    }
                    if (setDBNull(dr["s"]) == "1")
                        DataBase.Exe_cmd("CREATE INDEX " + sqlName("IX_" + tname + "_" + dr["cname"].ToString()) + " ON " + sqlName(tname) + " (" + sqlName(dr["cname"].ToString()) + ")", tr);
                }
                //删除列
                DataRow[] drdel = dtc.Select("", "", DataViewRowState.Deleted);
                // Deleted rows no longer have a Current version, so every value here is read with
                // DataRowVersion.Original. Reading them without it throws
                // DeletedRowInaccessibleException.
                foreach (DataRow dr in drdel)
                {

                    // Drops the column, then its _MC companion when the original type was B–E,
                    // then its index when the original s was "1".
                    sql = "ALTER table " + sqlName(tname) + " DROP COLUMN  " + sqlName(dr["cname", DataRowVersion.Original].ToString());
                    DataBase.Exe_cmd(sql, tr);
                    if (setDBNull(dr["type", DataRowVersion.Original]) == "B" || setDBNull(dr["type", DataRowVersion.Original]) == "C" || setDBNull(dr["type", DataRowVersion.Original]) == "D" || setDBNull(dr["type", DataRowVersion.Original]) == "E")
                    {
                        sql = "ALTER table " + sqlName(tname) + " DROP COLUMN  " + sqlName(dr["cname", DataRowVersion.Original].ToString() + "_MC");
                        DataBase.Exe_cmd(sql, tr);
                    }
                    if (setDBNull(dr["s", DataRowVersion.Original]) == "1")
                        DataBase.Exe_cmd("DROP INDEX " + sqlName("IX_" + tname + "_" + dr["cname", DataRowVersion.Original].ToString()) + " ON " + sqlName(tname) + ";", tr);
                    //删除公式中列
                    DataBase.Exe_cmd("delete from T_LC_QC where ccode='" + sqlText(dr["code", DataRowVersion.Original]).ToUpper() + "'", tr);
                    // T_LC_QC, T_LC_LC and T_LC_VC refer to the definition through ccode, matched
                    // against the uppercased original code, so the removed column's rows are
                    // deleted from all three.
                    DataBase.Exe_cmd("delete from T_LC_LC where ccode='" + sqlText(dr["code", DataRowVersion.Original]).ToUpper() + "'", tr);
                    DataBase.Exe_cmd("delete from T_LC_VC where ccode='" + sqlText(dr["code", DataRowVersion.Original]).ToUpper() + "'", tr);
                }
                // Modified rows are handled by comparing the Original and Current versions of the
                // same row.
                DataRow[] drupdate = dtc.Select("", "", DataViewRowState.ModifiedCurrent);
                foreach (DataRow dr in drupdate)
                {
                    // A change in type, cd or xsd rewrites the column with ALTER COLUMN and the
                    // new typeStr. The _MC companion is dropped when the type leaves the B–E
                    // group, added when it enters it, and left alone otherwise.
                    if (setDBNull(dr["type", DataRowVersion.Original]) != setDBNull(dr["type"]) || setDBNull(dr["cd", DataRowVersion.Original]) != setDBNull(dr["cd"]) || setDBNull(dr["xsd", DataRowVersion.Original]) != setDBNull(dr["xsd"]))
                    {
                        sql = "ALTER table " + sqlName(tname) + " ALTER COLUMN  " + sqlName(dr["cname"].ToString()) + typeStr(dr);
                        DataBase.Exe_cmd(sql, tr);
                        if ((setDBNull(dr["type", DataRowVersion.Original]) == "B" || setDBNull(dr["type", DataRowVersion.Original]) == "C" || setDBNull(dr["type", DataRowVersion.Original]) == "D" || setDBNull(dr["type", DataRowVersion.Original]) == "E") && (setDBNull(dr["type"]) != "B" && setDBNull(dr["type"]) != "C" && setDBNull(dr["type"]) != "D" && setDBNull(dr["type"]) != "E"))
                        {
                            sql = "ALTER table " + sqlName(tname) + " DROP COLUMN  " + sqlName(dr["cname", DataRowVersion.Original].ToString() + "_MC");
                            DataBase.Exe_cmd(sql, tr);
                        }
                        else if ((setDBNull(dr["type", DataRowVersion.Original]) != "B" && setDBNull(dr["type", DataRowVersion.Original]) != "C" && setDBNull(dr["type", DataRowVersion.Original]) != "D" && setDBNull(dr["type", DataRowVersion.Original]) != "E") && (setDBNull(dr["type"]) == "B" || setDBNull(dr["type"]) == "C" || setDBNull(dr["type"]) == "D" || setDBNull(dr["type"]) == "E"))
                        {
                            sql = "ALTER table " + sqlName(tname) + " add " + sqlName(dr["cname"].ToString() + "_MC") + typeStr(dr);
                            DataBase.Exe_cmd(sql, tr);
                        }
                    }
                    // Index changes follow s independently of the type check: going from "1" to
                    // anything else drops IX_<table>_<column>, and going from anything else to "1"
                    // creates it.
                    if (setDBNull(dr["s", DataRowVersion.Original]) == "1" && setDBNull(dr["s"]) != "1")
                    {
                        DataBase.Exe_cmd("DROP INDEX " + sqlName("IX_" + tname + "_" + dr["cname"].ToString()) + " ON " + sqlName(tname) + ";", tr);
                    }

                    else if (setDBNull(dr["s", DataRowVersion.Original]) != "1" && setDBNull(dr["s"]) == "1")
                        DataBase.Exe_cmd("CREATE INDEX " + sqlName("IX_" + tname + "_" + dr["cname"].ToString()) + " ON " + sqlName(tname) + " (" + sqlName(dr["cname"].ToString()) + ")", tr);
                    //查询库更新
                    DataBase.Exe_cmd("update T_LC_QC set cname='" + sqlText(dr["cname"]) + "',ctitle='" + sqlText(dr["title"]) + "',type='" + sqlText(dr["type"]) + "',cd="
                        + sqlNumber(dr["cd"]) + ",xsd=" + sqlNumber(dr["xsd"]) + ",wjb='" + sqlText(dr["wjb"]) + "',wjbc='" + sqlText(dr["wjbc"]) + "',wcode='" + sqlText(dr["wcode"]) + "',wlb='" +sqlText(dr["wlb"])+
                        "'  where ccode='" + sqlText(dr["code", DataRowVersion.Original]).ToUpper() + "'", tr);
                    // After the structural changes, the row's definition is copied into T_LC_QC
                    // (in the statement before this one), T_LC_VC and T_LC_LC, each matched on the
                    // uppercased original code. T_LC_VC also receives w, b and s; T_LC_LC receives
                    // only cname and title.
                    DataBase.Exe_cmd("update T_LC_VC set cname='" + sqlText(dr["cname"]) + "',ctitle='" + sqlText(dr["title"]) + "',type='" + sqlText(dr["type"]) + "',cd="
                       + sqlNumber(dr["cd"]) + ",xsd=" + sqlNumber(dr["xsd"]) + ",wjb='" + sqlText(dr["wjb"]) + "',wjbc='" + sqlText(dr["wjbc"]) + "',wcode='" + sqlText(dr["wcode"]) + "',wlb='" +
                     sqlText(dr["wlb"]) + "',w='" + sqlText(dr["w"]) + "',b='" + sqlText(dr["b"]) + "',s='" + sqlText(dr["s"]) +
                       "'  where ccode='" + sqlText(dr["code", DataRowVersion.Original]).ToUpper() + "'", tr);
                    DataBase.Exe_cmd("update T_LC_LC set cname='" + sqlText(dr["cname"]) + "',ctitle='" + sqlText(dr["title"]) +
                      "'  where ccode='" + sqlText(dr["code", DataRowVersion.Original]).ToUpper() + "'", tr);
                }


            }
        }
        /// <summary>
        /// 转为SQL字符串值
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        static private string sqlText(object value)
        {
            // DBNull becomes "" and single quotes are doubled for use inside a quoted SQL literal,
            // so "it's" becomes "it''s".
            return setDBNull(value).Replace("'", "''");
        }
        /// <summary>
        /// 转为SQL标识符
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        static private string sqlName(string name)
        {
            // Uppercases the name, doubles any "]" and wraps the result in square brackets, so
            // "ab]c" becomes "[AB]]C]". Every table, column, index and constraint name in CORtable
            // passes through here.
            return "[" + name.ToUpper().Replace("]", "]]") + "]";
        }
        /// <summary>
        /// 转为SQL数值
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        static private string sqlNumber(object value)
        {
            // DBNull and empty values come back as "" without parsing.
            string s = setDBNull(value);
            if (s == "") return s;
            // Other text goes through decimal.Parse under the current culture, and non-numeric
            // text throws FormatException. decimal keeps trailing zeros, so "10.50" stays "10.50".
            return decimal.Parse(s).ToString();
        }
        /// <summary>
        /// 变更表类型
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        static private string typeStr(DataRow dr)
        {
            // Maps the type code to a column definition that always ends in " null". "0" gives
            // varchar of length cd, "1" gives numeric(cd,xsd), "2" and "8" give datetime, "5"
            // gives text, and B to E give varchar(2000). Any other code, including the empty text
            // from DBNull, gives varchar(50). Type "1" with cd 10 and xsd 2 yields " numeric(10,2)
            // null". The leading space lets callers append the result straight after the column
            // name.
            string result = "";
            switch (dr["type"].ToString())
            {
                case "0":
                    result = " varchar(" + sqlNumber(dr["cd"]) + ") null";
                    break;
                case "1":
                    result = " numeric(" + sqlNumber(dr["cd"]) + "," + sqlNumber(dr["xsd"]) + ") null";
                    break;
                case "2":
                    result = " datetime  null";
                    break;
                case "5":
                    result = " text  null";
                    break;
                case "8":
                    result = " datetime  null";
                    break;
                case "B":
                    result = " varchar(2000) null";
                    break;
                case "C":
                    result = " varchar(2000) null";
                    break;
                case "D":
                    result = " varchar(2000) null";
                    break;
                case "E":
                    result = " varchar(2000) null";
                    break;
                default:
                    result = " varchar(50) null";
                    break;
            }
            return result;
        }

    }
}
