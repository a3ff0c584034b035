using System;
using System.Collections.Generic;
using System.Linq;
using ProjectModel;
using R = ResourceStrings.StringTable;

namespace ItemCatalog
{
    /// <summary>
    /// The instruction catalog of one controller family: the cell codes and the sets the editor
    /// compares them with, the cell dictionary, the editor's lists, the instruction words, the
    /// splitters of instruction and operand texts, the watch kinds and the debug lookup tables.
    /// Per-model tables hold one entry, for the one model in ModelNames.
    /// </summary>
    public static class LadderTables
    {
        // Cell codes (the cell dictionary's type entry).
        static readonly string Contact = R.Get(1520), ContactNot = R.Get(1528);
        static readonly string Block = R.Get(1168), RowEnd = R.Get(1236), End = R.Get(3360);
        static readonly string Line = R.Get(3290), BranchStart = R.Get(3302), BranchClose = R.Get(3324), BranchMid = R.Get(3332), BranchPass = R.Get(3348);

        public static readonly string[] EditableElements = { Contact, ContactNot };
        public static readonly string[] BitCodes = { Contact, ContactNot, R.Get(3492), R.Get(3498), R.Get(3506), R.Get(3512) };
        /// <summary>Cells of the last column that end a rung; each such row is a step.</summary>
        public static readonly string[] StepTypes = { Block, RowEnd, End };
        /// <summary>Cells that close a branch row: one per row, lines filled to their left.</summary>
        public static readonly string[] BlockElements = { BranchClose, BranchMid };
        public static readonly string[] OutputElements = { Line, BranchStart, BranchClose, BranchMid, BranchPass };
        public static readonly string[] ClickApplicableElements = { Contact, ContactNot, Block };
        public static readonly string[] DebugEditable = { Block };

        // The instruction words: the high byte of the first word is the position here.
        static readonly string[] OpCodes = { Contact, ContactNot, R.Get(3492), R.Get(3498), R.Get(3506), R.Get(3512), Block, RowEnd, End };
        static readonly string[] Mnemonics = { "LD", "LDI", "AND", "ANI", "OR", "ORI", "", "NOP", "END" };

        /// <summary>A new cell of the given type, with an empty instruction, operands and comment.</summary>
        public static Dictionary<string, string> CreateBlock(string type)
        {
            return new Dictionary<string, string>
            {
                { R.Get(1444), "" }, { R.Get(1468), type }, { R.Get(1480), "" }, { R.Get(1500), "" }, { R.Get(1778), "" }
            };
        }

        public static readonly object[] ModelNames = { "标准型" };
        public static readonly string[][] ModelPrefixes = { new[] { "读", "写" } };

        // Categories: the editor shows the codes and stores the names, followed by the index.
        public static readonly string[][] CategoryCodes =
        {
            new[] { "输入", "输出", "辅助", "使能", "调用", "标志", "符号", "功能", "定时", "快速定时", "计数", "计数复位", "比较", "加", "减", "乘", "除", "赋值", "步A", "步B" }
        };
        public static readonly string[][] CategoryNames =
        {
            new[] { R.Get(1788), R.Get(1796), "AUX", R.Get(1806), R.Get(1818), "PBIT", "SIGN", "FUNC", R.Get(4568), "FTMR", R.Get(4580), "CR", R.Get(4616), R.Get(4646), R.Get(4676), R.Get(4698), R.Get(4718), R.Get(4738), "STPA", "STPB" }
        };
        /// <summary>Index lists of the four grouped categories (the others use EmptyItems).</summary>
        public static readonly string[][] SubItemsForFirstGroup = { Numbers(8) };
        public static readonly string[][] SubItemsForSecondGroup = { Numbers(8) };
        public static readonly string[][] SubItemsForThirdGroup = { Numbers(4) };
        public static readonly string[][] SubItemsForFourthGroup = { Numbers(4) };
        public static readonly string[] EmptyItems = Numbers(16);
        /// <summary>Blocks with one operand (a preset), and blocks with two (target, source).</summary>
        public static readonly string[] CategoriesWithFields = { R.Get(4568), "FTMR", R.Get(4580) };
        public static readonly string[] CategoriesWithDevices = { R.Get(4616), R.Get(4646), R.Get(4676), R.Get(4698), R.Get(4718), R.Get(4738) };
        public static readonly string[] InvertedPrefixes = { "CR" };
        public static readonly string[] SubroutineTypes = { R.Get(1818) };

        // Operand fields: code, index, and for a constant the marker and the value.
        public static readonly string[][] FieldLabels = { new[] { "常数", "寄存器", "加法结果", "减法结果", "乘法结果", "除法结果", "目标值" } };
        public static readonly string[][] FieldCodes = { new[] { R.Get(1830), R.Get(1842), "RADD", "RSUB", "RMUL", "RDIV", "VAR" } };
        public static readonly string[] FieldsWithValues = { R.Get(1830) };
        public static readonly string[] FieldValuesFirst = { "K" };
        public static readonly string[][] FieldValuesSecond = { Numbers(16) };

        // Watches.
        public const int KindCheck = 0, KindChoice = 1, KindText = 2, KindReversedText = 3;
        public static readonly object[] KindNames = { "位", "选择", "数值" };
        public static readonly string[] KindLabels = { "位", "选择", "数值", "数值" };

        // Debug lookup tables: keys and the DebugInfo properties they read.
        public static readonly string[][] BitFlagKeys =
        {
            new[] { R.Get(1788), R.Get(1796), R.Get(1806), R.Get(1818), "AUX", "PBIT", "SIGN", "FUNC", R.Get(4616), R.Get(4568), "FTMR", R.Get(4580), "CR", R.Get(4646), R.Get(4676), R.Get(4698), R.Get(4718), R.Get(4738) }
        };
        public static readonly string[][] BitFlagProperties =
        {
            new[] { "bitIn", "bitOut", "bitEi", "bitEo", "bitAux", "bitPbit", "bitSign", "bitFunc", "bitCmp", "bitTmr", "bitFtmr", "bitCnt", "bitCr", "bitAdd", "bitSubb", "bitMul", "bitDiv", "bitEqu" }
        };
        public static readonly string[][] BitValueKeys = { new[] { "STPA", "STPB" } };
        public static readonly string[][] BitValueProperties = { new[] { "bitStpa", "bitStpb" } };
        public static readonly string[][] UShortContentKeys = { new[] { R.Get(4568), "FTMR", R.Get(4580) } };
        public static readonly string[][] UShortContentProperties = { new[] { "resTmr", "resFtmr", "resCnt" } };
        public static readonly string[][] IntContentKeys = { new[] { R.Get(1842), "RADD", "RSUB", "RMUL", "RDIV", "VAR" } };
        public static readonly string[][] IntContentProperties = { new[] { "resReg", "resRadd", "resRsub", "resRmul", "resRdiv", "resVar" } };

        /// <summary>Watch devices: "name label"; a watch title is the name followed by the index.</summary>
        public static readonly string[][] ValueDevices = { Devices(BitFlagKeys[0]) };
        public static readonly string[][] ChoiceDevices = { Devices(BitValueKeys[0]) };
        public static readonly string[][] TextDevices = { Devices(UShortContentKeys[0]) };
        public static readonly string[][] ReversedTextDevices = { Devices(IntContentKeys[0]) };

        // Breakpoints: the value is the position in BreakTypeNames; none is never stored.
        public const int MarkNone = -1, MarkStop = 0, MarkPause = 1, MarkWatch = 2, MarkDisabled = 3;
        public static readonly string[] BreakTypeNames = { "停止", "暂停", "监视", "禁用" };

        static string[] Numbers(int count)
        {
            return Enumerable.Range(0, count).Select(i => i.ToString()).ToArray();
        }

        static string[] Devices(string[] names)
        {
            return names.Select(n =>
            {
                int i = Array.IndexOf(CategoryNames[0], n);
                return n + " " + (i != -1 ? CategoryCodes[0][i] : FieldLabels[0][Array.IndexOf(FieldCodes[0], n)]);
            }).ToArray();
        }

        /// <summary>
        /// Splits a name followed by an index ("name3") into { name, index }; the index is null
        /// when there is none. A known category or field name is taken whole, else the trailing
        /// digits are the index.
        /// </summary>
        public static string[] SplitKey(string text)
        {
            text = text ?? "";
            string name = CategoryNames.Concat(FieldCodes).SelectMany(n => n)
                .Where(n => n.Length > 0 && text.StartsWith(n, StringComparison.Ordinal) && text.Skip(n.Length).All(char.IsDigit))
                .OrderByDescending(n => n.Length).FirstOrDefault();
            if (name == null)
            {
                name = text.TrimEnd('0', '1', '2', '3', '4', '5', '6', '7', '8', '9');
            }
            return new[] { name, text.Length > name.Length ? text.Substring(name.Length) : null };
        }

        /// <summary>Splits an operand "code index [marker value]" into { code, index, value }.</summary>
        public static string[] ParseOperand(string text)
        {
            string[] parts = (text ?? "").Split(new[] { R.Get(1156) }, 2, StringSplitOptions.None);
            string[] key = SplitKey(parts[0]);
            return new[] { key[0], key[1], parts.Length > 1 ? parts[1] : null };
        }

        /// <summary>Display text of an operand: the constant's value, else the code and index.</summary>
        public static string OperandText(string operand)
        {
            string[] parts = ParseOperand(operand);
            return parts[2] ?? parts[0] + parts[1];
        }

        /// <summary>Inverse of the watch title: { the whole device entry, the index position }.</summary>
        public static string[] SplitTitle(string title)
        {
            string[] key = SplitKey(title);
            int model = AppSettings.Model;
            string device = ValueDevices[model].Concat(ChoiceDevices[model]).Concat(TextDevices[model]).Concat(ReversedTextDevices[model])
                .FirstOrDefault(d => d.Split(' ')[0] == key[0]);
            return new[] { device ?? key[0], key[1] ?? "0" };
        }

        /// <summary>
        /// The words of one cell. Word 0: the position of the type (or variant) in OpCodes in the
        /// high byte, the category's position in the low byte (0xFF for none). Then the index if
        /// there is a category and, for a block, per operand that its category takes: the field's
        /// position (0xFF for none) in the high byte and the field index in the low byte, followed
        /// for a constant by its value as two words, high first.
        /// </summary>
        public static IEnumerable<ushort> GetInstructions(Dictionary<string, string> map, string variant)
        {
            string type = string.IsNullOrEmpty(variant) ? map[R.Get(1468)] : variant;
            int op = Array.IndexOf(OpCodes, type);
            if (op == -1)
            {
                throw new ArgumentException(type);
            }
            List<ushort> words = new List<ushort>();
            string[] key = SplitKey(map[R.Get(1444)]);
            int cat = Array.IndexOf(CategoryNames[AppSettings.Model], key[0]);
            words.Add((ushort)((op << 8) | (cat == -1 ? 0xFF : cat)));
            if (cat == -1)
            {
                return words;
            }
            words.Add(Convert.ToUInt16(key[1] ?? "0"));
            string[] operands = { R.Get(1480), R.Get(1500) };
            for (int i = 0; Block.Equals(type) && i < OperandCount(key[0]); i++)
            {
                string[] operand = ParseOperand(map[operands[i]]);
                int field = Array.IndexOf(FieldCodes[AppSettings.Model], operand[0]);
                if (field == -1)
                {
                    words.Add(0xFF00);
                    continue;
                }
                words.Add((ushort)((field << 8) | Convert.ToByte(operand[1] ?? "0")));
                if (Array.IndexOf(FieldsWithValues, operand[0]) != -1)
                {
                    int value = Convert.ToInt32(operand[2]);
                    words.Add((ushort)(value >> 16));
                    words.Add((ushort)value);
                }
            }
            return words;
        }

        /// <summary>Inverse of GetInstructions: takes one cell's words off the list.</summary>
        public static Dictionary<string, string> ReadCode(List<ushort> words)
        {
            int op = Take(words);
            Dictionary<string, string> map = CreateBlock((op >> 8) < OpCodes.Length ? OpCodes[op >> 8] : "");
            string[] names = CategoryNames[AppSettings.Model];
            if ((op & 0xFF) >= names.Length || map[R.Get(1468)] == "")
            {
                return map;
            }
            string name = names[op & 0xFF];
            map[R.Get(1444)] = name + Take(words);
            string[] operands = { R.Get(1480), R.Get(1500) };
            for (int i = 0; Block.Equals(map[R.Get(1468)]) && i < OperandCount(name); i++)
            {
                int word = Take(words);
                if ((word >> 8) >= FieldCodes[AppSettings.Model].Length)
                {
                    continue;
                }
                string code = FieldCodes[AppSettings.Model][word >> 8];
                map[operands[i]] = code + (word & 0xFF);
                if (Array.IndexOf(FieldsWithValues, code) != -1)
                {
                    map[operands[i]] += R.Get(1156) + ((Take(words) << 16) | Take(words));
                }
            }
            return map;
        }

        /// <summary>One listing line: mnemonic, instruction and operands.</summary>
        public static string GetSymbol(Dictionary<string, string> map, string variant)
        {
            int op = Array.IndexOf(OpCodes, string.IsNullOrEmpty(variant) ? map[R.Get(1468)] : variant);
            string[] parts = { op == -1 ? "" : Mnemonics[op], map[R.Get(1444)], OperandText(map[R.Get(1480)]), OperandText(map[R.Get(1500)]) };
            return string.Join(" ", parts.Where(p => !string.IsNullOrEmpty(p)));
        }

        /// <summary>The cell's words as hexadecimal text, one entry a word.</summary>
        public static IEnumerable<string> GetSymList(Dictionary<string, string> map, string variant)
        {
            return GetInstructions(map, variant).Select(w => "0x" + w.ToString("X4"));
        }

        /// <summary>The program's words as one comma-separated text.</summary>
        public static string GetCode(List<string> lines)
        {
            return string.Join(",", lines);
        }

        static int OperandCount(string category)
        {
            return Array.IndexOf(CategoriesWithDevices, category) != -1 ? 2 : Array.IndexOf(CategoriesWithFields, category) != -1 ? 1 : 0;
        }

        static int Take(List<ushort> words)
        {
            if (words.Count == 0)
            {
                return 0;
            }
            int word = words[0];
            words.RemoveAt(0);
            return word;
        }
    }
}
