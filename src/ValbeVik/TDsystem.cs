/*
 * Builds default settings as in-memory tables, each returned as a fresh DataMap of string keys to
 * string values filled by SetParam calls. getTDsystem produces the full set: T- codes mapped to E-
 * layer codes, the TM and TF tables, ten numbered entries for each of the four categories TE, DA,
 * SAK and BR, and a few snap and user-interface keys. getSystem6To10 produces only entries six to
 * ten of those four categories, with the same keys and values that getTDsystem writes for them.
 * Neither method reads or keeps shared state, so call order does not matter and each caller owns
 * the map it gets back.
 */
using iutility;
using System.Windows.Forms;

namespace ValbeVik
{
	/// <summary>
	/// Has no fields and no instance state. Both members are static factories, so the class is used
	/// only through getTDsystem and getSystem6To10.
	/// </summary>
	public class TDsystem
	{
		/// <summary>
		/// Returns a new DataMap on every call, so a caller that edits the returned map never
		/// changes what the next call returns. Every value is stored as a string, including colour
		/// numbers, the boolean "false" and the snap unit, so readers of the map must convert
		/// values themselves. Some keys are written more than once with identical values
		/// (TSysLTW6411, TSysLTW6431, TSysLTW6441, TSysLTW6461). The result therefore does not
		/// depend on whether SetParam keeps the first or the last write.
		/// </summary>
		public static DataMap getTDsystem()
		{
			// Local map that is filled step by step. No reference to it leaves the method until
			// the return at the end.
			DataMap resultTDsystem = new DataMap();


			// T-600, TLayCol600 and TLayLT600 share the suffix 600 and form a small set of their
			// own. It holds the value "0", colour "5" and linetype Continuous.
			resultTDsystem.SetParam("T-600", "0");
			resultTDsystem.SetParam("TLayCol600", "5");
			resultTDsystem.SetParam("TLayLT600", "Continuous");

			// Mall Telekom Funktionsbeskrivning

			resultTDsystem.SetParam("T-64120", "E-64120----");
			// Each key here is T, a dash and a five-digit code, mapped to E, a dash, the same code
			// and four trailing dashes: T-64121 becomes E-64121----. Only the listed codes exist,
			// so a lookup for an unlisted code such as T-64124 finds nothing in this map. The
			// leading digits 641 are the same base number that the TE category uses further down.
			resultTDsystem.SetParam("T-64121", "E-64121----");
			resultTDsystem.SetParam("T-64122", "E-64122----");
			resultTDsystem.SetParam("T-64123", "E-64123----");
			resultTDsystem.SetParam("T-64125", "E-64125----");

			// Codes 51 and 52 of the 641 group, written with the same T-to-E pattern.
			resultTDsystem.SetParam("T-64151", "E-64151----");
			resultTDsystem.SetParam("T-64152", "E-64152----");

			// Codes 81 to 88 complete the 641 group. Together with 20 to 23, 25, 51 and 52 they
			// are every 641 code this map holds.
			resultTDsystem.SetParam("T-64181", "E-64181----");
			resultTDsystem.SetParam("T-64182", "E-64182----");
			resultTDsystem.SetParam("T-64183", "E-64183----");
			resultTDsystem.SetParam("T-64184", "E-64184----");
			resultTDsystem.SetParam("T-64185", "E-64185----");
			resultTDsystem.SetParam("T-64186", "E-64186----");
			resultTDsystem.SetParam("T-64187", "E-64187----");
			resultTDsystem.SetParam("T-64188", "E-64188----");


			/////  R och P
			resultTDsystem.SetParam("T-64320", "E-64320----");
			// The same T-to-E mapping for the 643 group, whose digits match the DA category base
			// below. It covers codes 20 to 24, 51, 52 and 81 to 88.
			resultTDsystem.SetParam("T-64321", "E-64321----");
			resultTDsystem.SetParam("T-64322", "E-64322----");
			resultTDsystem.SetParam("T-64323", "E-64323----");
			resultTDsystem.SetParam("T-64324", "E-64324----");

			resultTDsystem.SetParam("T-64351", "E-64351----");
			resultTDsystem.SetParam("T-64352", "E-64352----");

			resultTDsystem.SetParam("T-64381", "E-64381----");
			resultTDsystem.SetParam("T-64382", "E-64382----");
			resultTDsystem.SetParam("T-64383", "E-64383----");
			resultTDsystem.SetParam("T-64384", "E-64384----");
			resultTDsystem.SetParam("T-64385", "E-64385----");
			resultTDsystem.SetParam("T-64386", "E-64386----");
			resultTDsystem.SetParam("T-64387", "E-64387----");
			resultTDsystem.SetParam("T-64388", "E-64388----");



			// The 644 group, matching the SAK category base. Its last run is T-64480 to T-64487,
			// so it starts at 80 and stops at 87. That is one lower than the 641 and 643 runs, so
			// 80 is present here and 88 is absent.
			resultTDsystem.SetParam("T-64420", "E-64420----");
			resultTDsystem.SetParam("T-64421", "E-64421----");
			resultTDsystem.SetParam("T-64422", "E-64422----");
			resultTDsystem.SetParam("T-64423", "E-64423----");
			resultTDsystem.SetParam("T-64424", "E-64424----");

			// Codes 51 and 52 of the 644 group.
			resultTDsystem.SetParam("T-64451", "E-64451----");
			resultTDsystem.SetParam("T-64452", "E-64452----");

			resultTDsystem.SetParam("T-64480", "E-64480----");
			resultTDsystem.SetParam("T-64481", "E-64481----");
			resultTDsystem.SetParam("T-64482", "E-64482----");
			resultTDsystem.SetParam("T-64483", "E-64483----");
			resultTDsystem.SetParam("T-64484", "E-64484----");
			resultTDsystem.SetParam("T-64485", "E-64485----");
			resultTDsystem.SetParam("T-64486", "E-64486----");
			resultTDsystem.SetParam("T-64487", "E-64487----");


			/////  R och P
			resultTDsystem.SetParam("T-64620", "E-64620----");
			// The 646 group, matching the BR category base. It covers codes 20 to 24, 51, 52 and
			// 81 to 87, with no 88.
			resultTDsystem.SetParam("T-64621", "E-64621----");
			resultTDsystem.SetParam("T-64622", "E-64622----");
			resultTDsystem.SetParam("T-64623", "E-64623----");
			resultTDsystem.SetParam("T-64624", "E-64624----");

			resultTDsystem.SetParam("T-64651", "E-64651----");
			resultTDsystem.SetParam("T-64652", "E-64652----");

			// The run 81 to 87 closes the 646 group; each value is the key's code with an E-
			// prefix and four dashes.
			resultTDsystem.SetParam("T-64681", "E-64681----");
			resultTDsystem.SetParam("T-64682", "E-64682----");
			resultTDsystem.SetParam("T-64683", "E-64683----");
			resultTDsystem.SetParam("T-64684", "E-64684----");
			resultTDsystem.SetParam("T-64685", "E-64685----");
			resultTDsystem.SetParam("T-64686", "E-64686----");
			resultTDsystem.SetParam("T-64687", "E-64687----");



			// Each group also has one key ending in V. T-64100V maps to E-64100-V: the group
			// digits followed by 00, with -V in place of the four dashes. There are four V keys,
			// one each for 641, 643, 644 and 646, the same groups as above.
			resultTDsystem.SetParam("T-64100V", "E-64100-V");

			resultTDsystem.SetParam("T-64300V", "E-64300-V");

			// V key of the 644 group, mapped to E-64400-V by the same rule.
			resultTDsystem.SetParam("T-64400V", "E-64400-V");

			resultTDsystem.SetParam("T-64600V", "E-64600-V");






			/** tabell Monteringsplan linje
      * funktion i former i monteringslager, mtlinje, mtyta i telesnap.lin
      * ***/
			resultTDsystem.SetParam("TMSysName", "0");
			// Every key in this table starts with TM. The symbol table below uses the same
			// suffixes with TF and, apart from its name keys, the same values. Keeping the two
			// tables aligned means editing both.
			resultTDsystem.SetParam("TMLayCol", "7");
			// In the TM keys, a TMSys key set to ByLayer pairs with a TMLay key that holds a
			// concrete value: TMSysCol with TMLayCol "7", and TMSysLT with TMLayLT Continuous.
			// With ByLayer, an object takes the setting of its layer.
			resultTDsystem.SetParam("TMSysCol", "ByLayer");
			resultTDsystem.SetParam("TMLayLT", "Continuous");
			resultTDsystem.SetParam("TMSysLT", "ByLayer");
			// TMSysLT1 offers Dashed_4 as an alternative to the ByLayer default in TMSysLT. The
			// same Dashed_4 value reappears as the R-suffixed linetype of every category entry
			// below.
			resultTDsystem.SetParam("TMSysLT1", "Dashed_4");
			resultTDsystem.SetParam("TMLayDetD", "ByLayer");
			// TMLayColD holds a colour name, "White", while TMLayCol holds a number, "7". The map
			// mixes named and numbered colours, so code reading these keys has to accept both
			// forms.
			resultTDsystem.SetParam("TMLayColD", "White");

			// TMTEXTHOJD holds a label with a comma decimal ("Texthöjd 2,5 mm"), while TMhdText
			// holds a bare number with a dot decimal ("1.8"). They are separate keys, and this
			// code does not derive either one from the other.
			resultTDsystem.SetParam("TMTEXTHOJD", "Texthöjd 2,5 mm");
			resultTDsystem.SetParam("TMhdText", "1.8");

			// Font and style both default to the name Standard, which lastsysteminstallning also
			// uses further down.
			resultTDsystem.SetParam("TMTEXTFONT", "Standard");
			resultTDsystem.SetParam("TMTEXTSTYLE", "Standard");


			/** tabell monteringsplan symboler
      * funktion i formen monteringslager, mtsymbol,  mtblock i telesnap.sym
      * ***/
			resultTDsystem.SetParam("TFLSysName", "Linjer");
			// The TF table begins with two name keys, TFLSysName "Linjer" and TFSysName
			// "Symboler", where the TM table has only TMSysName "0". The remaining TF keys match
			// the TM ones value for value.
			resultTDsystem.SetParam("TFSysName", "Symboler");
			resultTDsystem.SetParam("TFLayCol", "7");
			resultTDsystem.SetParam("TFSysCol", "ByLayer");
			// TFLayLT and TFSysLT repeat the TM pairing: Continuous on the layer key and ByLayer
			// on the system key.
			resultTDsystem.SetParam("TFLayLT", "Continuous");
			resultTDsystem.SetParam("TFSysLT", "ByLayer");
			resultTDsystem.SetParam("TFSysLT1", "Dashed_4");
			resultTDsystem.SetParam("TFLayDetD", "ByLayer");
			resultTDsystem.SetParam("TFLayColD", "White");


			// The text height label and the numeric height are the same strings as in the TM
			// table.
			resultTDsystem.SetParam("TFTEXTHOJD", "Texthöjd 2,5 mm");
			resultTDsystem.SetParam("TFhdText", "1.8");

			resultTDsystem.SetParam("TFTEXTFONT", "Standard");
			resultTDsystem.SetParam("TFTEXTSTYLE", "Standard");


			/** tabell täckande teleskydd, (TE)
	* funktion i forms i han. enlinje och tyta i telesnap.lin
	* ***/
			resultTDsystem.SetParam("TSysName641", "TE1");
			// Category TE has a base entry with the number 641 and no index, followed by indexed
			// entries 1 to 10. Their keys append the index to 641: 641 plus 1 gives 6411, and 641
			// plus 10 gives 64110. Keys of different indexes cannot collide, because indexes 1 to
			// 9 add one digit and 10 adds two. The base entry holds the same values as index 1,
			// name TE1 and colour 60. TSysLTW6411 is written here, again at the start of the
			// index-1 block and again at its end, each time with "1".
			resultTDsystem.SetParam("TSysLTW6411", "1");

			// An indexed entry has nine keys: TSysName, TLayCol, TLayDetD, TLayColD, TLayLT,
			// TSysLT, the R-suffixed TSysLT, TSysCol and TSysLTW. Across entries only TSysName and
			// TLayCol change. The other seven keys always hold ByLayer, "1", Continuous, ByLayer,
			// Dashed_4, ByLayer and "1".
			resultTDsystem.SetParam("TLayDetD641", "ByLayer");
			resultTDsystem.SetParam("TLayColD641", "1");
			// Colour 60 is the start of the series that indexes 1 to 5 use.
			resultTDsystem.SetParam("TLayCol641", "60");
			resultTDsystem.SetParam("TLayLT641", "Continuous");

			// TSysLT641 sets the linetype to ByLayer, so objects follow the layer linetype
			// Continuous set just above. TSysLT641R supplies Dashed_4 as the R-suffixed
			// alternative.
			resultTDsystem.SetParam("TSysLT641", "ByLayer");
			resultTDsystem.SetParam("TSysLT641R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol641", "ByLayer");
			resultTDsystem.SetParam("TSysLTW641", "1");


			// Index 1 repeats the base entry key for key. A read of either TSysName641 or
			// TSysName6411 returns TE1.
			resultTDsystem.SetParam("TSysName6411", "TE1");
			resultTDsystem.SetParam("TSysLTW6411", "1");

			resultTDsystem.SetParam("TLayDetD6411", "ByLayer");
			resultTDsystem.SetParam("TLayColD6411", "1");
			resultTDsystem.SetParam("TLayCol6411", "60");
			resultTDsystem.SetParam("TLayLT6411", "Continuous");

			resultTDsystem.SetParam("TSysLT6411", "ByLayer");
			resultTDsystem.SetParam("TSysLT6411R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6411", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6411", "1");


			// From index 2 on, each entry starts with its name and layer colour. For indexes 1 to
			// 5 the colour is 60 plus 10 times (index − 1), so index 2 gets 70.
			resultTDsystem.SetParam("TSysName6412", "TE2");
			resultTDsystem.SetParam("TLayCol6412", "70");
			resultTDsystem.SetParam("TLayDetD6412", "ByLayer");
			resultTDsystem.SetParam("TLayColD6412", "1");
			resultTDsystem.SetParam("TLayLT6412", "Continuous");

			resultTDsystem.SetParam("TSysLT6412", "ByLayer");
			resultTDsystem.SetParam("TSysLT6412R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6412", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6412", "1");

			// Index 3: 60 + 10 × 2 = 80.
			resultTDsystem.SetParam("TSysName6413", "TE3");
			resultTDsystem.SetParam("TLayCol6413", "80");
			resultTDsystem.SetParam("TLayDetD6413", "ByLayer");
			resultTDsystem.SetParam("TLayColD6413", "1");
			resultTDsystem.SetParam("TLayLT6413", "Continuous");

			resultTDsystem.SetParam("TSysLT6413", "ByLayer");
			resultTDsystem.SetParam("TSysLT6413R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6413", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6413", "1");

			// Index 4: 60 + 10 × 3 = 90.
			resultTDsystem.SetParam("TSysName6414", "TE4");
			resultTDsystem.SetParam("TLayCol6414", "90");
			resultTDsystem.SetParam("TLayDetD6414", "ByLayer");
			resultTDsystem.SetParam("TLayColD6414", "1");
			resultTDsystem.SetParam("TLayLT6414", "Continuous");

			resultTDsystem.SetParam("TSysLT6414", "ByLayer");
			resultTDsystem.SetParam("TSysLT6414R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6414", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6414", "1");

			// Index 5: 60 + 10 × 4 = 100, the top of the first series.
			resultTDsystem.SetParam("TSysName6415", "TE5");
			resultTDsystem.SetParam("TLayCol6415", "100");
			resultTDsystem.SetParam("TLayDetD6415", "ByLayer");
			resultTDsystem.SetParam("TLayColD6415", "1");
			resultTDsystem.SetParam("TLayLT6415", "Continuous");

			resultTDsystem.SetParam("TSysLT6415", "ByLayer");
			resultTDsystem.SetParam("TSysLT6415R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6415", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6415", "1");

			// Indexes 6 to 10 start a second series two above the first: 62, 72, 82, 92, 102. The
			// colour of index n equals that of index n − 5 plus 2, so TE6 has 62 = 60 + 2.
			// getSystem6To10 produces these five entries again with identical values. A change to
			// any of them here has to be repeated there to keep the two methods in step.
			resultTDsystem.SetParam("TSysName6416", "TE6");
			resultTDsystem.SetParam("TLayCol6416", "62");
			resultTDsystem.SetParam("TLayDetD6416", "ByLayer");
			resultTDsystem.SetParam("TLayColD6416", "1");
			resultTDsystem.SetParam("TLayLT6416", "Continuous");

			resultTDsystem.SetParam("TSysLT6416", "ByLayer");
			resultTDsystem.SetParam("TSysLT6416R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6416", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6416", "1");

			// Index 7: 62 + 10 × (7 − 6) = 72.
			resultTDsystem.SetParam("TSysName6417", "TE7");
			resultTDsystem.SetParam("TLayCol6417", "72");
			resultTDsystem.SetParam("TLayDetD6417", "ByLayer");
			resultTDsystem.SetParam("TLayColD6417", "1");
			resultTDsystem.SetParam("TLayLT6417", "Continuous");

			resultTDsystem.SetParam("TSysLT6417", "ByLayer");
			resultTDsystem.SetParam("TSysLT6417R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6417", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6417", "1");

			resultTDsystem.SetParam("TSysName6418", "TE8");
			resultTDsystem.SetParam("TLayCol6418", "82");
			resultTDsystem.SetParam("TLayDetD6418", "ByLayer");
			resultTDsystem.SetParam("TLayColD6418", "1");
			resultTDsystem.SetParam("TLayLT6418", "Continuous");

			resultTDsystem.SetParam("TSysLT6418", "ByLayer");
			resultTDsystem.SetParam("TSysLT6418R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6418", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6418", "1");

			// Index 9: 62 + 10 × 3 = 92.
			resultTDsystem.SetParam("TSysName6419", "TE9");
			resultTDsystem.SetParam("TLayCol6419", "92");
			resultTDsystem.SetParam("TLayDetD6419", "ByLayer");
			resultTDsystem.SetParam("TLayColD6419", "1");
			resultTDsystem.SetParam("TLayLT6419", "Continuous");

			resultTDsystem.SetParam("TSysLT6419", "ByLayer");
			resultTDsystem.SetParam("TSysLT6419R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6419", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6419", "1");

			// Index 10 appends two digits, giving the key suffix 64110 and the name TE10. Any code
			// that builds these keys by appending the index must append the decimal text "10".
			resultTDsystem.SetParam("TSysName64110", "TE10");
			resultTDsystem.SetParam("TLayCol64110", "102");
			resultTDsystem.SetParam("TLayDetD64110", "ByLayer");
			resultTDsystem.SetParam("TLayColD64110", "1");
			resultTDsystem.SetParam("TLayLT64110", "Continuous");

			resultTDsystem.SetParam("TSysLT64110", "ByLayer");
			resultTDsystem.SetParam("TSysLT64110R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol64110", "ByLayer");
			resultTDsystem.SetParam("TSysLTW64110", "1");


			/** tabell skyddad, (DA)
	* funktion i forms i han. enlinje och tyta i telesnap.lin
	* ***/

			resultTDsystem.SetParam("TSysName643", "DA1");
			// Category DA repeats the TE layout with base 643 and the names DA1 to DA10. Every
			// value other than the name equals that of the TE entry with the same index, so DA3
			// and TE3 both get colour 80. TSysLTW6431 is written here ahead of its own block.
			resultTDsystem.SetParam("TSysLTW6431", "1");

			resultTDsystem.SetParam("TLayDetD643", "ByLayer");
			resultTDsystem.SetParam("TLayColD643", "1");
			resultTDsystem.SetParam("TLayCol643", "60");
			resultTDsystem.SetParam("TLayLT643", "Continuous");

			resultTDsystem.SetParam("TSysLT643", "ByLayer");
			resultTDsystem.SetParam("TSysLT643R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol643", "ByLayer");
			resultTDsystem.SetParam("TSysLTW643", "1");


			// Index 1 duplicates the base 643 entry. TSysLTW6431 ends up written three times, each
			// time with "1".
			resultTDsystem.SetParam("TSysName6431", "DA1");
			resultTDsystem.SetParam("TSysLTW6431", "1");

			resultTDsystem.SetParam("TLayDetD6431", "ByLayer");
			resultTDsystem.SetParam("TLayColD6431", "1");
			resultTDsystem.SetParam("TLayCol6431", "60");
			resultTDsystem.SetParam("TLayLT6431", "Continuous");

			resultTDsystem.SetParam("TSysLT6431", "ByLayer");
			resultTDsystem.SetParam("TSysLT6431R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6431", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6431", "1");


			// DA2 to DA5 continue the 70, 80, 90, 100 steps.
			resultTDsystem.SetParam("TSysName6432", "DA2");
			resultTDsystem.SetParam("TLayCol6432", "70");
			resultTDsystem.SetParam("TLayDetD6432", "ByLayer");
			resultTDsystem.SetParam("TLayColD6432", "1");
			resultTDsystem.SetParam("TLayLT6432", "Continuous");

			resultTDsystem.SetParam("TSysLT6432", "ByLayer");
			resultTDsystem.SetParam("TSysLT6432R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6432", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6432", "1");

			resultTDsystem.SetParam("TSysName6433", "DA3");
			resultTDsystem.SetParam("TLayCol6433", "80");
			resultTDsystem.SetParam("TLayDetD6433", "ByLayer");
			resultTDsystem.SetParam("TLayColD6433", "1");
			resultTDsystem.SetParam("TLayLT6433", "Continuous");

			resultTDsystem.SetParam("TSysLT6433", "ByLayer");
			resultTDsystem.SetParam("TSysLT6433R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6433", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6433", "1");

			resultTDsystem.SetParam("TSysName6434", "DA4");
			resultTDsystem.SetParam("TLayCol6434", "90");
			resultTDsystem.SetParam("TLayDetD6434", "ByLayer");
			resultTDsystem.SetParam("TLayColD6434", "1");
			resultTDsystem.SetParam("TLayLT6434", "Continuous");

			resultTDsystem.SetParam("TSysLT6434", "ByLayer");
			resultTDsystem.SetParam("TSysLT6434R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6434", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6434", "1");

			resultTDsystem.SetParam("TSysName6435", "DA5");
			resultTDsystem.SetParam("TLayCol6435", "100");
			resultTDsystem.SetParam("TLayDetD6435", "ByLayer");
			resultTDsystem.SetParam("TLayColD6435", "1");
			resultTDsystem.SetParam("TLayLT6435", "Continuous");

			resultTDsystem.SetParam("TSysLT6435", "ByLayer");
			resultTDsystem.SetParam("TSysLT6435R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6435", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6435", "1");

			// DA6 to DA10 use the 62 to 102 series, and getSystem6To10 writes them again
			// unchanged.
			resultTDsystem.SetParam("TSysName6436", "DA6");
			resultTDsystem.SetParam("TLayCol6436", "62");
			resultTDsystem.SetParam("TLayDetD6436", "ByLayer");
			resultTDsystem.SetParam("TLayColD6436", "1");
			resultTDsystem.SetParam("TLayLT6436", "Continuous");

			resultTDsystem.SetParam("TSysLT6436", "ByLayer");
			resultTDsystem.SetParam("TSysLT6436R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6436", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6436", "1");

			resultTDsystem.SetParam("TSysName6437", "DA7");
			resultTDsystem.SetParam("TLayCol6437", "72");
			resultTDsystem.SetParam("TLayDetD6437", "ByLayer");
			resultTDsystem.SetParam("TLayColD6437", "1");
			resultTDsystem.SetParam("TLayLT6437", "Continuous");

			resultTDsystem.SetParam("TSysLT6437", "ByLayer");
			resultTDsystem.SetParam("TSysLT6437R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6437", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6437", "1");

			resultTDsystem.SetParam("TSysName6438", "DA8");
			resultTDsystem.SetParam("TLayCol6438", "82");
			resultTDsystem.SetParam("TLayDetD6438", "ByLayer");
			resultTDsystem.SetParam("TLayColD6438", "1");
			resultTDsystem.SetParam("TLayLT6438", "Continuous");

			resultTDsystem.SetParam("TSysLT6438", "ByLayer");
			resultTDsystem.SetParam("TSysLT6438R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6438", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6438", "1");

			resultTDsystem.SetParam("TSysName6439", "DA9");
			resultTDsystem.SetParam("TLayCol6439", "92");
			resultTDsystem.SetParam("TLayDetD6439", "ByLayer");
			resultTDsystem.SetParam("TLayColD6439", "1");
			resultTDsystem.SetParam("TLayLT6439", "Continuous");

			resultTDsystem.SetParam("TSysLT6439", "ByLayer");
			resultTDsystem.SetParam("TSysLT6439R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6439", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6439", "1");

			// The suffix 64310 is the base 643 followed by the two-digit index 10.
			resultTDsystem.SetParam("TSysName64310", "DA10");
			resultTDsystem.SetParam("TLayCol64310", "102");
			resultTDsystem.SetParam("TLayDetD64310", "ByLayer");
			resultTDsystem.SetParam("TLayColD64310", "1");
			resultTDsystem.SetParam("TLayLT64310", "Continuous");

			resultTDsystem.SetParam("TSysLT64310", "ByLayer");
			resultTDsystem.SetParam("TSysLT64310R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol64310", "ByLayer");
			resultTDsystem.SetParam("TSysLTW64310", "1");

			/** tabell skyddsroret, (SAK)
	* funktion i forms i han. enlinje och tyta i telesnap.lin
	* ***/

			resultTDsystem.SetParam("TSysName644", "SAK1");
			// Category SAK uses base 644 with the same nine keys per entry and the same colour
			// series. Only the base number and the name prefix differ from TE and DA.
			resultTDsystem.SetParam("TSysLTW6441", "1");

			resultTDsystem.SetParam("TLayDetD644", "ByLayer");
			resultTDsystem.SetParam("TLayColD644", "1");
			resultTDsystem.SetParam("TLayCol644", "60");
			resultTDsystem.SetParam("TLayLT644", "Continuous");

			resultTDsystem.SetParam("TSysLT644", "ByLayer");
			resultTDsystem.SetParam("TSysLT644R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol644", "ByLayer");
			resultTDsystem.SetParam("TSysLTW644", "1");

			// SAK1 and the base 644 entry agree value for value. TSysLTW6441 is set three times,
			// each time to "1".
			resultTDsystem.SetParam("TSysName6441", "SAK1");
			resultTDsystem.SetParam("TSysLTW6441", "1");

			resultTDsystem.SetParam("TLayDetD6441", "ByLayer");
			resultTDsystem.SetParam("TLayColD6441", "1");
			resultTDsystem.SetParam("TLayCol6441", "60");
			resultTDsystem.SetParam("TLayLT6441", "Continuous");

			resultTDsystem.SetParam("TSysLT6441", "ByLayer");
			resultTDsystem.SetParam("TSysLT6441R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6441", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6441", "1");


			resultTDsystem.SetParam("TSysName6442", "SAK2");
			resultTDsystem.SetParam("TLayCol6442", "70");
			resultTDsystem.SetParam("TLayDetD6442", "ByLayer");
			resultTDsystem.SetParam("TLayColD6442", "1");
			resultTDsystem.SetParam("TLayLT6442", "Continuous");

			resultTDsystem.SetParam("TSysLT6442", "ByLayer");
			resultTDsystem.SetParam("TSysLT6442R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6442", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6442", "1");

			resultTDsystem.SetParam("TSysName6443", "SAK3");
			resultTDsystem.SetParam("TLayCol6443", "80");
			resultTDsystem.SetParam("TLayDetD6443", "ByLayer");
			resultTDsystem.SetParam("TLayColD6443", "1");
			resultTDsystem.SetParam("TLayLT6443", "Continuous");

			resultTDsystem.SetParam("TSysLT6443", "ByLayer");
			resultTDsystem.SetParam("TSysLT6443R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6443", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6443", "1");

			resultTDsystem.SetParam("TSysName6444", "SAK4");
			resultTDsystem.SetParam("TLayCol6444", "90");
			resultTDsystem.SetParam("TLayDetD6444", "ByLayer");
			resultTDsystem.SetParam("TLayColD6444", "1");
			resultTDsystem.SetParam("TLayLT6444", "Continuous");

			resultTDsystem.SetParam("TSysLT6444", "ByLayer");
			resultTDsystem.SetParam("TSysLT6444R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6444", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6444", "1");

			resultTDsystem.SetParam("TSysName6445", "SAK5");
			resultTDsystem.SetParam("TLayCol6445", "100");
			resultTDsystem.SetParam("TLayDetD6445", "ByLayer");
			resultTDsystem.SetParam("TLayColD6445", "1");
			resultTDsystem.SetParam("TLayLT6445", "Continuous");

			resultTDsystem.SetParam("TSysLT6445", "ByLayer");
			resultTDsystem.SetParam("TSysLT6445R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6445", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6445", "1");

			// SAK6 to SAK10 match the entries that getSystem6To10 writes for SAK.
			resultTDsystem.SetParam("TSysName6446", "SAK6");
			resultTDsystem.SetParam("TLayCol6446", "62");
			resultTDsystem.SetParam("TLayDetD6446", "ByLayer");
			resultTDsystem.SetParam("TLayColD6446", "1");
			resultTDsystem.SetParam("TLayLT6446", "Continuous");

			resultTDsystem.SetParam("TSysLT6446", "ByLayer");
			resultTDsystem.SetParam("TSysLT6446R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6446", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6446", "1");

			resultTDsystem.SetParam("TSysName6447", "SAK7");
			resultTDsystem.SetParam("TLayCol6447", "72");
			resultTDsystem.SetParam("TLayDetD6447", "ByLayer");
			resultTDsystem.SetParam("TLayColD6447", "1");
			resultTDsystem.SetParam("TLayLT6447", "Continuous");

			resultTDsystem.SetParam("TSysLT6447", "ByLayer");
			resultTDsystem.SetParam("TSysLT6447R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6447", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6447", "1");

			resultTDsystem.SetParam("TSysName6448", "SAK8");
			resultTDsystem.SetParam("TLayCol6448", "82");
			resultTDsystem.SetParam("TLayDetD6448", "ByLayer");
			resultTDsystem.SetParam("TLayColD6448", "1");
			resultTDsystem.SetParam("TLayLT6448", "Continuous");

			resultTDsystem.SetParam("TSysLT6448", "ByLayer");
			resultTDsystem.SetParam("TSysLT6448R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6448", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6448", "1");

			resultTDsystem.SetParam("TSysName6449", "SAK9");
			resultTDsystem.SetParam("TLayCol6449", "92");
			resultTDsystem.SetParam("TLayDetD6449", "ByLayer");
			resultTDsystem.SetParam("TLayColD6449", "1");
			resultTDsystem.SetParam("TLayLT6449", "Continuous");

			resultTDsystem.SetParam("TSysLT6449", "ByLayer");
			resultTDsystem.SetParam("TSysLT6449R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6449", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6449", "1");

			// The suffix 64410 is the base 644 followed by index 10; colour 102 closes the second
			// series.
			resultTDsystem.SetParam("TSysName64410", "SAK10");
			resultTDsystem.SetParam("TLayCol64410", "102");
			resultTDsystem.SetParam("TLayDetD64410", "ByLayer");
			resultTDsystem.SetParam("TLayColD64410", "1");
			resultTDsystem.SetParam("TLayLT64410", "Continuous");

			resultTDsystem.SetParam("TSysLT64410", "ByLayer");
			resultTDsystem.SetParam("TSysLT64410R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol64410", "ByLayer");
			resultTDsystem.SetParam("TSysLTW64410", "1");



			/** tabell brunn, (BR)
	* funktion i forms i han. enlinje och tyta i telesnap.lin
	* ***/


			resultTDsystem.SetParam("TSysName646", "BR1");
			// Category BR uses base 646 and the names BR1 to BR10. It follows the same layout, the
			// same colour series and the same duplicated base and index-1 entry as the other three
			// categories.
			resultTDsystem.SetParam("TSysLTW6461", "1");

			resultTDsystem.SetParam("TLayDetD646", "ByLayer");
			resultTDsystem.SetParam("TLayColD646", "1");
			resultTDsystem.SetParam("TLayCol646", "60");
			resultTDsystem.SetParam("TLayLT646", "Continuous");

			resultTDsystem.SetParam("TSysLT646", "ByLayer");
			resultTDsystem.SetParam("TSysLT646R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol646", "ByLayer");
			resultTDsystem.SetParam("TSysLTW646", "1");

			// TSysLTW6461 is written three times, each time with "1".
			resultTDsystem.SetParam("TSysName6461", "BR1");
			resultTDsystem.SetParam("TSysLTW6461", "1");

			resultTDsystem.SetParam("TLayDetD6461", "ByLayer");
			resultTDsystem.SetParam("TLayColD6461", "1");
			resultTDsystem.SetParam("TLayCol6461", "60");
			resultTDsystem.SetParam("TLayLT6461", "Continuous");

			resultTDsystem.SetParam("TSysLT6461", "ByLayer");
			resultTDsystem.SetParam("TSysLT6461R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6461", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6461", "1");


			resultTDsystem.SetParam("TSysName6462", "BR2");
			resultTDsystem.SetParam("TLayCol6462", "70");
			resultTDsystem.SetParam("TLayDetD6462", "ByLayer");
			resultTDsystem.SetParam("TLayColD6462", "1");
			resultTDsystem.SetParam("TLayLT6462", "Continuous");

			resultTDsystem.SetParam("TSysLT6462", "ByLayer");
			resultTDsystem.SetParam("TSysLT6462R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6462", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6462", "1");

			resultTDsystem.SetParam("TSysName6463", "BR3");
			resultTDsystem.SetParam("TLayCol6463", "80");
			resultTDsystem.SetParam("TLayDetD6463", "ByLayer");
			resultTDsystem.SetParam("TLayColD6463", "1");
			resultTDsystem.SetParam("TLayLT6463", "Continuous");

			resultTDsystem.SetParam("TSysLT6463", "ByLayer");
			resultTDsystem.SetParam("TSysLT6463R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6463", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6463", "1");

			resultTDsystem.SetParam("TSysName6464", "BR4");
			resultTDsystem.SetParam("TLayCol6464", "90");
			resultTDsystem.SetParam("TLayDetD6464", "ByLayer");
			resultTDsystem.SetParam("TLayColD6464", "1");
			resultTDsystem.SetParam("TLayLT6464", "Continuous");

			resultTDsystem.SetParam("TSysLT6464", "ByLayer");
			resultTDsystem.SetParam("TSysLT6464R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6464", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6464", "1");

			resultTDsystem.SetParam("TSysName6465", "BR5");
			resultTDsystem.SetParam("TLayCol6465", "100");
			resultTDsystem.SetParam("TLayDetD6465", "ByLayer");
			resultTDsystem.SetParam("TLayColD6465", "1");
			resultTDsystem.SetParam("TLayLT6465", "Continuous");

			resultTDsystem.SetParam("TSysLT6465", "ByLayer");
			resultTDsystem.SetParam("TSysLT6465R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6465", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6465", "1");

			// BR6 to BR10, like entries six to ten of every other category, are also produced by
			// getSystem6To10.
			resultTDsystem.SetParam("TSysName6466", "BR6");
			resultTDsystem.SetParam("TLayCol6466", "62");
			resultTDsystem.SetParam("TLayDetD6466", "ByLayer");
			resultTDsystem.SetParam("TLayColD6466", "1");
			resultTDsystem.SetParam("TLayLT6466", "Continuous");

			resultTDsystem.SetParam("TSysLT6466", "ByLayer");
			resultTDsystem.SetParam("TSysLT6466R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6466", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6466", "1");

			resultTDsystem.SetParam("TSysName6467", "BR7");
			resultTDsystem.SetParam("TLayCol6467", "72");
			resultTDsystem.SetParam("TLayDetD6467", "ByLayer");
			resultTDsystem.SetParam("TLayColD6467", "1");
			resultTDsystem.SetParam("TLayLT6467", "Continuous");

			resultTDsystem.SetParam("TSysLT6467", "ByLayer");
			resultTDsystem.SetParam("TSysLT6467R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6467", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6467", "1");

			resultTDsystem.SetParam("TSysName6468", "BR8");
			resultTDsystem.SetParam("TLayCol6468", "82");
			resultTDsystem.SetParam("TLayDetD6468", "ByLayer");
			resultTDsystem.SetParam("TLayColD6468", "1");
			resultTDsystem.SetParam("TLayLT6468", "Continuous");

			resultTDsystem.SetParam("TSysLT6468", "ByLayer");
			resultTDsystem.SetParam("TSysLT6468R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6468", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6468", "1");

			resultTDsystem.SetParam("TSysName6469", "BR9");
			resultTDsystem.SetParam("TLayCol6469", "92");
			resultTDsystem.SetParam("TLayDetD6469", "ByLayer");
			resultTDsystem.SetParam("TLayColD6469", "1");
			resultTDsystem.SetParam("TLayLT6469", "Continuous");

			resultTDsystem.SetParam("TSysLT6469", "ByLayer");
			resultTDsystem.SetParam("TSysLT6469R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6469", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6469", "1");

			// Last category entry: suffix 64610, name BR10, colour 102.
			resultTDsystem.SetParam("TSysName64610", "BR10");
			resultTDsystem.SetParam("TLayCol64610", "102");
			resultTDsystem.SetParam("TLayDetD64610", "ByLayer");
			resultTDsystem.SetParam("TLayColD64610", "1");
			resultTDsystem.SetParam("TLayLT64610", "Continuous");

			resultTDsystem.SetParam("TSysLT64610", "ByLayer");
			resultTDsystem.SetParam("TSysLT64610R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol64610", "ByLayer");
			resultTDsystem.SetParam("TSysLTW64610", "1");




			// Snap settings come after the category tables. TELESNAPMODE is the text "1".
			// TELESNAPUNIT holds "2,2" as a single string containing a comma. How it is split or
			// parsed is left to whoever reads the map.
			resultTDsystem.SetParam("TELESNAPMODE", "1");
			resultTDsystem.SetParam("TELESNAPUNIT", "2,2");

			// User-interface state is kept as text like every other value.
			// TabControl1SelectedIndex holds the digit "0" rather than an int, and activesystemkey
			// holds btnMon.
			resultTDsystem.SetParam("TabControl1SelectedIndex", "0");
			resultTDsystem.SetParam("activesystemkey", "btnMon");


			// lastsysteminstallning defaults to Standard, the same name that the TM and TF font
			// and style keys use.
			resultTDsystem.SetParam("lastsysteminstallning", "Standard");


			// TKOPPLA holds the text "false", not a bool. A check on it has to compare or parse
			// text.
			resultTDsystem.SetParam("TKOPPLA", "false");


			// IxdeRoTELE is set to the string "done" as the last key added.
			resultTDsystem.SetParam("IxdeRoTELE", "done");




			// Returns the map with every key above. Nothing is cached, so each call rebuilds it
			// from scratch.
			return resultTDsystem;
		}
		/// <summary>
		/// Returns a new DataMap with only entries 6 to 10 of TE, DA, SAK and BR: nine keys each, 4
		/// × 5 × 9 = 180 keys in all. Keys and values equal what getTDsystem writes for those
		/// indexes. The map has no base entries, no indexes 1 to 5, no T- codes, no TM or TF tables
		/// and no snap or interface keys. Writing its entries over another map touches only the
		/// extended keys.
		/// </summary>
		public static DataMap getSystem6To10()
		{
			// A separate local map that shares nothing with the one getTDsystem builds.
			DataMap resultTDsystem = new DataMap();

			/** tabell täckande teleskydd, (TE)
	* funktion i forms i han. enlinje och tyta i telesnap.lin
	* ***/
			resultTDsystem.SetParam("TSysName6416", "TE6");
			// TE6 to TE10 with colours 62, 72, 82, 92 and 102, identical to the TE6 to TE10
			// entries in getTDsystem. Changing a value in only one method makes the two disagree.
			resultTDsystem.SetParam("TLayCol6416", "62");
			resultTDsystem.SetParam("TLayDetD6416", "ByLayer");
			resultTDsystem.SetParam("TLayColD6416", "1");
			resultTDsystem.SetParam("TLayLT6416", "Continuous");

			resultTDsystem.SetParam("TSysLT6416", "ByLayer");
			resultTDsystem.SetParam("TSysLT6416R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6416", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6416", "1");

			resultTDsystem.SetParam("TSysName6417", "TE7");
			resultTDsystem.SetParam("TLayCol6417", "72");
			resultTDsystem.SetParam("TLayDetD6417", "ByLayer");
			resultTDsystem.SetParam("TLayColD6417", "1");
			resultTDsystem.SetParam("TLayLT6417", "Continuous");

			resultTDsystem.SetParam("TSysLT6417", "ByLayer");
			resultTDsystem.SetParam("TSysLT6417R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6417", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6417", "1");

			resultTDsystem.SetParam("TSysName6418", "TE8");
			resultTDsystem.SetParam("TLayCol6418", "82");
			resultTDsystem.SetParam("TLayDetD6418", "ByLayer");
			resultTDsystem.SetParam("TLayColD6418", "1");
			resultTDsystem.SetParam("TLayLT6418", "Continuous");

			resultTDsystem.SetParam("TSysLT6418", "ByLayer");
			resultTDsystem.SetParam("TSysLT6418R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6418", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6418", "1");

			resultTDsystem.SetParam("TSysName6419", "TE9");
			resultTDsystem.SetParam("TLayCol6419", "92");
			resultTDsystem.SetParam("TLayDetD6419", "ByLayer");
			resultTDsystem.SetParam("TLayColD6419", "1");
			resultTDsystem.SetParam("TLayLT6419", "Continuous");

			resultTDsystem.SetParam("TSysLT6419", "ByLayer");
			resultTDsystem.SetParam("TSysLT6419R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6419", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6419", "1");

			resultTDsystem.SetParam("TSysName64110", "TE10");
			resultTDsystem.SetParam("TLayCol64110", "102");
			resultTDsystem.SetParam("TLayDetD64110", "ByLayer");
			resultTDsystem.SetParam("TLayColD64110", "1");
			resultTDsystem.SetParam("TLayLT64110", "Continuous");

			resultTDsystem.SetParam("TSysLT64110", "ByLayer");
			resultTDsystem.SetParam("TSysLT64110R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol64110", "ByLayer");
			resultTDsystem.SetParam("TSysLTW64110", "1");


			/** tabell skyddad, (DA)
	* funktion i forms i han. enlinje och tyta i telesnap.lin
	* ***/



			resultTDsystem.SetParam("TSysName6436", "DA6");
			// DA6 to DA10, with key suffixes 6436 to 64310 and the same colours as the TE entries
			// of equal index.
			resultTDsystem.SetParam("TLayCol6436", "62");
			resultTDsystem.SetParam("TLayDetD6436", "ByLayer");
			resultTDsystem.SetParam("TLayColD6436", "1");
			resultTDsystem.SetParam("TLayLT6436", "Continuous");

			resultTDsystem.SetParam("TSysLT6436", "ByLayer");
			resultTDsystem.SetParam("TSysLT6436R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6436", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6436", "1");

			resultTDsystem.SetParam("TSysName6437", "DA7");
			resultTDsystem.SetParam("TLayCol6437", "72");
			resultTDsystem.SetParam("TLayDetD6437", "ByLayer");
			resultTDsystem.SetParam("TLayColD6437", "1");
			resultTDsystem.SetParam("TLayLT6437", "Continuous");

			resultTDsystem.SetParam("TSysLT6437", "ByLayer");
			resultTDsystem.SetParam("TSysLT6437R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6437", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6437", "1");

			resultTDsystem.SetParam("TSysName6438", "DA8");
			resultTDsystem.SetParam("TLayCol6438", "82");
			resultTDsystem.SetParam("TLayDetD6438", "ByLayer");
			resultTDsystem.SetParam("TLayColD6438", "1");
			resultTDsystem.SetParam("TLayLT6438", "Continuous");

			resultTDsystem.SetParam("TSysLT6438", "ByLayer");
			resultTDsystem.SetParam("TSysLT6438R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6438", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6438", "1");

			resultTDsystem.SetParam("TSysName6439", "DA9");
			resultTDsystem.SetParam("TLayCol6439", "92");
			resultTDsystem.SetParam("TLayDetD6439", "ByLayer");
			resultTDsystem.SetParam("TLayColD6439", "1");
			resultTDsystem.SetParam("TLayLT6439", "Continuous");

			resultTDsystem.SetParam("TSysLT6439", "ByLayer");
			resultTDsystem.SetParam("TSysLT6439R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6439", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6439", "1");

			resultTDsystem.SetParam("TSysName64310", "DA10");
			resultTDsystem.SetParam("TLayCol64310", "102");
			resultTDsystem.SetParam("TLayDetD64310", "ByLayer");
			resultTDsystem.SetParam("TLayColD64310", "1");
			resultTDsystem.SetParam("TLayLT64310", "Continuous");

			resultTDsystem.SetParam("TSysLT64310", "ByLayer");
			resultTDsystem.SetParam("TSysLT64310R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol64310", "ByLayer");
			resultTDsystem.SetParam("TSysLTW64310", "1");



			/** tabell skyddsroret, (SAK)
	* funktion i forms i han. enlinje och tyta i telesnap.lin
	* ***/

			resultTDsystem.SetParam("TSysName6446", "SAK6");
			// SAK6 to SAK10, key suffixes 6446 to 64410, again colours 62 to 102 in steps of 10.
			resultTDsystem.SetParam("TLayCol6446", "62");
			resultTDsystem.SetParam("TLayDetD6446", "ByLayer");
			resultTDsystem.SetParam("TLayColD6446", "1");
			resultTDsystem.SetParam("TLayLT6446", "Continuous");

			resultTDsystem.SetParam("TSysLT6446", "ByLayer");
			resultTDsystem.SetParam("TSysLT6446R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6446", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6446", "1");

			resultTDsystem.SetParam("TSysName6447", "SAK7");
			resultTDsystem.SetParam("TLayCol6447", "72");
			resultTDsystem.SetParam("TLayDetD6447", "ByLayer");
			resultTDsystem.SetParam("TLayColD6447", "1");
			resultTDsystem.SetParam("TLayLT6447", "Continuous");

			resultTDsystem.SetParam("TSysLT6447", "ByLayer");
			resultTDsystem.SetParam("TSysLT6447R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6447", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6447", "1");

			resultTDsystem.SetParam("TSysName6448", "SAK8");
			resultTDsystem.SetParam("TLayCol6448", "82");
			resultTDsystem.SetParam("TLayDetD6448", "ByLayer");
			resultTDsystem.SetParam("TLayColD6448", "1");
			resultTDsystem.SetParam("TLayLT6448", "Continuous");

			resultTDsystem.SetParam("TSysLT6448", "ByLayer");
			resultTDsystem.SetParam("TSysLT6448R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6448", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6448", "1");

			resultTDsystem.SetParam("TSysName6449", "SAK9");
			resultTDsystem.SetParam("TLayCol6449", "92");
			resultTDsystem.SetParam("TLayDetD6449", "ByLayer");
			resultTDsystem.SetParam("TLayColD6449", "1");
			resultTDsystem.SetParam("TLayLT6449", "Continuous");

			resultTDsystem.SetParam("TSysLT6449", "ByLayer");
			resultTDsystem.SetParam("TSysLT6449R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6449", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6449", "1");

			resultTDsystem.SetParam("TSysName64410", "SAK10");
			resultTDsystem.SetParam("TLayCol64410", "102");
			resultTDsystem.SetParam("TLayDetD64410", "ByLayer");
			resultTDsystem.SetParam("TLayColD64410", "1");
			resultTDsystem.SetParam("TLayLT64410", "Continuous");

			resultTDsystem.SetParam("TSysLT64410", "ByLayer");
			resultTDsystem.SetParam("TSysLT64410R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol64410", "ByLayer");
			resultTDsystem.SetParam("TSysLTW64410", "1");



			/** tabell brunn, (BR)
	* funktion i forms i han. enlinje och tyta i telesnap.lin
	* ***/







			resultTDsystem.SetParam("TSysName6466", "BR6");
			// BR6 to BR10, key suffixes 6466 to 64610. This is the last block added before the map
			// is returned.
			resultTDsystem.SetParam("TLayCol6466", "62");
			resultTDsystem.SetParam("TLayDetD6466", "ByLayer");
			resultTDsystem.SetParam("TLayColD6466", "1");
			resultTDsystem.SetParam("TLayLT6466", "Continuous");

			resultTDsystem.SetParam("TSysLT6466", "ByLayer");
			resultTDsystem.SetParam("TSysLT6466R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6466", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6466", "1");

			resultTDsystem.SetParam("TSysName6467", "BR7");
			resultTDsystem.SetParam("TLayCol6467", "72");
			resultTDsystem.SetParam("TLayDetD6467", "ByLayer");
			resultTDsystem.SetParam("TLayColD6467", "1");
			resultTDsystem.SetParam("TLayLT6467", "Continuous");

			resultTDsystem.SetParam("TSysLT6467", "ByLayer");
			resultTDsystem.SetParam("TSysLT6467R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6467", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6467", "1");

			resultTDsystem.SetParam("TSysName6468", "BR8");
			resultTDsystem.SetParam("TLayCol6468", "82");
			resultTDsystem.SetParam("TLayDetD6468", "ByLayer");
			resultTDsystem.SetParam("TLayColD6468", "1");
			resultTDsystem.SetParam("TLayLT6468", "Continuous");

			resultTDsystem.SetParam("TSysLT6468", "ByLayer");
			resultTDsystem.SetParam("TSysLT6468R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6468", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6468", "1");

			resultTDsystem.SetParam("TSysName6469", "BR9");
			resultTDsystem.SetParam("TLayCol6469", "92");
			resultTDsystem.SetParam("TLayDetD6469", "ByLayer");
			resultTDsystem.SetParam("TLayColD6469", "1");
			resultTDsystem.SetParam("TLayLT6469", "Continuous");

			resultTDsystem.SetParam("TSysLT6469", "ByLayer");
			resultTDsystem.SetParam("TSysLT6469R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol6469", "ByLayer");
			resultTDsystem.SetParam("TSysLTW6469", "1");

			resultTDsystem.SetParam("TSysName64610", "BR10");
			resultTDsystem.SetParam("TLayCol64610", "102");
			resultTDsystem.SetParam("TLayDetD64610", "ByLayer");
			resultTDsystem.SetParam("TLayColD64610", "1");
			resultTDsystem.SetParam("TLayLT64610", "Continuous");

			resultTDsystem.SetParam("TSysLT64610", "ByLayer");
			resultTDsystem.SetParam("TSysLT64610R", "Dashed_4");
			resultTDsystem.SetParam("TSysCol64610", "ByLayer");
			resultTDsystem.SetParam("TSysLTW64610", "1");


			// Returns the extended-entries map, built anew on every call, so callers may modify it
			// freely.
			return resultTDsystem;
		}
	}
}
