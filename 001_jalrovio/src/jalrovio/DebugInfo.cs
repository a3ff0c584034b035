/*
 * Mirrors a device's debug register map over Modbus: SetInfo reads status words and 16-entry value
 * tables from holding registers of unit 1 into this object, and SaveBit and SaveContent write them
 * back to the same addresses. The arrays exist only after a SetInfo call that gets past its reads,
 * so content lookups, SaveContent and GetLineInfo depend on it having run. The key-based accessors
 * find a key's category in ItemCatalog.LadderTables tables, indexed by
 * ProjectModel.AppSettings.Offset, then reach the matching property by reflection, so those tables
 * must hold exact property names of this class. SetBit, SetBits and SetContentValue change only
 * this in-memory copy until a Save method sends it.
 */
using System;
using System.Runtime.CompilerServices;
using App.Modbus;

namespace jalrovio
{
    public class DebugInfo
    {
        //运行状态
        bool m_isReady; //每次获取成功则更新状态
        ushort m_bitIn; //IN是否导通
        ushort m_bitOut; //OUT是否接通
        ushort m_bitEi; //Ei是否赋能
        ushort m_bitEo; //Eo是否调用
        ushort m_bitAux; //AUX标志
        ushort m_bitPbit; //Pbit是否存在
        ushort m_bitSign; //符号状态

        //常规调试
        ushort m_bitFunc; //是否存在Func
        ushort m_bitCmp; //是否存在Cmp
        ushort m_bitTmr; //是否存在Tmr
        ushort m_bitFtmr; //是否存在Ftmr
        ushort m_bitCnt; //是否存在Cnt
        ushort m_bitCr; //是否存在Cr
        ushort m_bitAdd; //是否存在Add
        ushort m_bitSubb; //是否存在Subb
        ushort m_bitMul; //是否存在Mul
        ushort m_bitDiv; //是否存在Div
        ushort m_bitEqu; //是否存在Equ
        ushort m_bitStpa; //是否存在Stpa
        ushort m_bitStpb; //是否存在Stpb

        //内容调试
        ushort[] m_resFtmr; //Ftmr时间值
        ushort[] m_resTmr; //Tmr时间值
        /// <summary>
        /// Each int entry is rebuilt from two consecutive 16-bit registers, high word first.
        /// </summary>
        int[] m_resReg; //REG寄存器值
        int[] m_resRadd; //Add计算值
        int[] m_resRsub; //Sub计算值
        int[] m_resRmul; //Mul计算值
        ushort[] m_resCnt; //累加计数值
        int[] m_resRdiv; //Div计算值
        int[] m_resVar; //Equ目标值
        /// <summary>
        /// Packs two status bits per program line, 16 lines per entry; GetLineInfo decodes it.
        /// </summary>
        int[] m_resLine; //行是否执行标志

        /// <summary>
        /// Holds DateTime.Now.Ticks from the last SetInfo that finished, and 0 before that.
        /// </summary>
        long m_debugUpdate;

        public bool isReady { get { return m_isReady; } set { m_isReady = value; } }
        public ushort bitIn { get { return m_bitIn; } set { m_bitIn = value; } }
        public ushort bitOut { get { return m_bitOut; } set { m_bitOut = value; } }
        public ushort bitEi { get { return m_bitEi; } set { m_bitEi = value; } }
        public ushort bitEo { get { return m_bitEo; } set { m_bitEo = value; } }
        public ushort bitAux { get { return m_bitAux; } set { m_bitAux = value; } }
        public ushort bitPbit { get { return m_bitPbit; } set { m_bitPbit = value; } }
        public ushort bitSign { get { return m_bitSign; } set { m_bitSign = value; } }
        public ushort bitFunc { get { return m_bitFunc; } set { m_bitFunc = value; } }
        public ushort bitCmp { get { return m_bitCmp; } set { m_bitCmp = value; } }
        public ushort bitTmr { get { return m_bitTmr; } set { m_bitTmr = value; } }
        public ushort bitFtmr { get { return m_bitFtmr; } set { m_bitFtmr = value; } }
        public ushort bitCnt { get { return m_bitCnt; } set { m_bitCnt = value; } }
        public ushort bitCr { get { return m_bitCr; } set { m_bitCr = value; } }
        public ushort bitAdd { get { return m_bitAdd; } set { m_bitAdd = value; } }
        public ushort bitSubb { get { return m_bitSubb; } set { m_bitSubb = value; } }
        public ushort bitMul { get { return m_bitMul; } set { m_bitMul = value; } }
        public ushort bitDiv { get { return m_bitDiv; } set { m_bitDiv = value; } }
        public ushort bitEqu { get { return m_bitEqu; } set { m_bitEqu = value; } }
        public ushort bitStpa { get { return m_bitStpa; } set { m_bitStpa = value; } }
        public ushort bitStpb { get { return m_bitStpb; } set { m_bitStpb = value; } }

        public ushort[] resFtmr { get { return m_resFtmr; } set { m_resFtmr = value; } }
        public ushort[] resTmr { get { return m_resTmr; } set { m_resTmr = value; } }
        public int[] resReg { get { return m_resReg; } set { m_resReg = value; } }
        public int[] resRadd { get { return m_resRadd; } set { m_resRadd = value; } }
        public int[] resRsub { get { return m_resRsub; } set { m_resRsub = value; } }
        public int[] resRmul { get { return m_resRmul; } set { m_resRmul = value; } }
        public ushort[] resCnt { get { return m_resCnt; } set { m_resCnt = value; } }
        public int[] resRdiv { get { return m_resRdiv; } set { m_resRdiv = value; } }
        public int[] resVar { get { return m_resVar; } set { m_resVar = value; } }
        public int[] resLine { get { return m_resLine; } set { m_resLine = value; } }

        public long debugUpdate { get { return m_debugUpdate; } set { m_debugUpdate = value; } }

        /// <summary>
        /// Only isReady is set; the bit words start at 0 and the arrays at null until SetInfo runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DebugInfo()
        {
            isReady = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SetInfo()
        {
            try
            {
                //获取运行状态
                ushort[] registers = ModbusPortManager.GetMaster().ReadHoldingRegisters(1, 0x5010, 20);
                this.bitIn = registers[0];
                this.bitOut = registers[1];
                this.bitEi = registers[2];
                this.bitEo = registers[3];
                this.bitAux = registers[4];
                this.bitPbit = registers[5];
                this.bitSign = registers[6];
                this.bitFunc = registers[7];
                this.bitCmp = registers[8];
                this.bitTmr = registers[9];
                this.bitFtmr = registers[10];
                this.bitCnt = registers[11];
                this.bitCr = registers[12];
                this.bitAdd = registers[13];
                this.bitSubb = registers[14];
                this.bitMul = registers[15];
                this.bitDiv = registers[16];
                this.bitEqu = registers[17];
                this.bitStpa = registers[18];
                // These fields are already overwritten if a later read throws, so after a failed
                // call they can hold new values while the arrays and isReady keep older ones.
                this.bitStpb = registers[19];

                //获取Ftmr,Tmr,REG信息
                registers = ModbusPortManager.GetMaster().ReadHoldingRegisters(1, 0x5030, 64);
                m_resFtmr = new ushort[16];
                m_resTmr = new ushort[16];
                m_resReg = new int[16];
                for (int i = 0; i < 16; i++)
                {
                    m_resFtmr[i] = registers[i];
                    m_resTmr[i] = registers[16 + i];
                    // The ushort operands are promoted to int, so the high word lands in the top
                    // 16 bits; for example 0x0001 and 0x0002 give 0x00010002, 65538, and 0xFFFF
                    // with 0xFFFE gives -2.
                    m_resReg[i] = (registers[32 + i * 2] << 16) | registers[32 + i * 2 + 1];
                }

                //获取计算值
                registers = ModbusPortManager.GetMaster().ReadHoldingRegisters(1, 0x6000, 112);
                m_resRadd = new int[16];
                m_resRsub = new int[16];
                m_resRmul = new int[16];
                m_resCnt = new ushort[16];
                for (int i = 0; i < 16; i++)
                {
                    m_resRadd[i] = (registers[i * 2] << 16) | registers[i * 2 + 1];
                    m_resRsub[i] = (registers[32 + i * 2] << 16) | registers[32 + i * 2 + 1];
                    m_resRmul[i] = (registers[64 + i * 2] << 16) | registers[64 + i * 2 + 1];
                    m_resCnt[i] = registers[96 + i];
                }

                //获取比较值
                registers = ModbusPortManager.GetMaster().ReadHoldingRegisters(1, 0x7000, 96);
                m_resRdiv = new int[16];
                m_resVar = new int[16];
                m_resLine = new int[16];
                for (int i = 0; i < 16; i++)
                {
                    m_resRdiv[i] = (registers[i * 2] << 16) | registers[i * 2 + 1];
                    m_resVar[i] = (registers[32 + i * 2] << 16) | registers[32 + i * 2 + 1];
                    m_resLine[i] = (registers[64 + i * 2] << 16) | registers[64 + i * 2 + 1];
                }

                // Reached only after all four reads succeed; a failure never sets isReady back to
                // false, so it keeps the result of the last full read.
                this.isReady = true;
                //重置更新时间
                this.debugUpdate = DateTime.Now.Ticks;

                return true;
            }
            catch { }

            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SaveBit()
        {
            try
            {
                //设置运行状态
                ushort[] registers = new ushort[20];
                registers[0] = this.bitIn;
                registers[1] = this.bitOut;
                registers[2] = this.bitEi;
                registers[3] = this.bitEo;
                registers[4] = this.bitAux;
                registers[5] = this.bitPbit;
                registers[6] = this.bitSign;
                registers[7] = this.bitFunc;
                registers[8] = this.bitCmp;
                registers[9] = this.bitTmr;
                registers[10] = this.bitFtmr;
                registers[11] = this.bitCnt;
                registers[12] = this.bitCr;
                registers[13] = this.bitAdd;
                registers[14] = this.bitSubb;
                registers[15] = this.bitMul;
                registers[16] = this.bitDiv;
                registers[17] = this.bitEqu;
                registers[18] = this.bitStpa;
                registers[19] = this.bitStpb;

                ModbusPortManager.GetMaster().WriteMultipleRegisters(1, 0x5010, registers);

                return true;
            }
            catch { }

            return false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SaveContent()
        {
            try
            {
                //设置Ftmr,Tmr,REG信息
                ushort[] registers = new ushort[64];
                for (int i = 0; i < 16; i++)
                {
                    registers[i] = m_resFtmr[i];
                    registers[16+i] = m_resTmr[i];
                    // The shift keeps the sign bit and the mask trims it, so -2 splits into 0xFFFF
                    // and 0xFFFE, the inverse of the combine in SetInfo.
                    registers[32+i*2] = (ushort)((m_resReg[i] >> 16) & 0xffff);
                    registers[32+i*2+1] = (ushort)(m_resReg[i] & 0xffff);
                }

                ModbusPortManager.GetMaster().WriteMultipleRegisters(1, 0x5030, registers);

                //设置计算值
                registers = new ushort[112];
                for (int i = 0; i < 16; i++)
                {
                    registers[i*2] = (ushort)((m_resRadd[i] >> 16) & 0xffff);
                    registers[i*2+1] = (ushort)(m_resRadd[i] & 0xffff);
                    registers[32+i*2] = (ushort)((m_resRsub[i] >> 16) & 0xffff);
                    registers[32+i*2+1] = (ushort)(m_resRsub[i] & 0xffff);
                    registers[64+i*2] = (ushort)((m_resRmul[i] >> 16) & 0xffff);
                    registers[64+i*2+1] = (ushort)(m_resRmul[i] & 0xffff);
                    registers[96+i] = m_resCnt[i];
                }

                ModbusPortManager.GetMaster().WriteMultipleRegisters(1, 0x6000, registers);

                //设置比较值
                registers = new ushort[64];
                for (int i = 0; i < 16; i++)
                {
                    registers[i*2] = (ushort)((m_resRdiv[i] >> 16) & 0xffff);
                    registers[i*2+1] = (ushort)(m_resRdiv[i] & 0xffff);
                    registers[32+i*2] = (ushort)((m_resVar[i] >> 16) & 0xffff);
                    registers[32+i*2+1] = (ushort)(m_resVar[i] & 0xffff);
                }

                ModbusPortManager.GetMaster().WriteMultipleRegisters(1, 0x7000, registers);

                return true;
            }
            catch { }

            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetContentTitle(string key, string data)
        {
            string[] keys = ItemCatalog.LadderTables.SplitKey(key);
            string[] operand = ItemCatalog.LadderTables.ParseOperand(data);

            int idx = -1;

            if ((idx = Array.IndexOf(ItemCatalog.LadderTables.CategoriesWithFields, keys[0])) != -1)
            {
                return ResourceStrings.StringTable.Get(646);
            }

            else if ((idx = Array.IndexOf(ItemCatalog.LadderTables.CategoriesWithDevices, keys[0])) != -1)
            {
                return operand[0] + operand[1];
            }

            return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetContentValue(string key, string data)
        {
            try
            {
                // With ||, the lookup runs when either argument is non-empty; if parsing then
                // gives too few parts, the exception is caught below and the result is "".
                if (! string.IsNullOrEmpty(key) || ! string.IsNullOrEmpty(data))
                {
                    string[] keys = ItemCatalog.LadderTables.SplitKey(key);
                    string[] operand = ItemCatalog.LadderTables.ParseOperand(data);

                    int idx = -1;

                    // Int tables are matched by the first parsed operand and indexed by the
                    // second, while ushort tables below use the key's first and second parts
                    // instead.
                    if ((idx = Array.IndexOf(ItemCatalog.LadderTables.IntContentKeys[ProjectModel.AppSettings.Offset], operand[0])) != -1)
                    {
                        // The property name comes from the parallel table at the same idx, so the
                        // key and property tables must line up entry for entry.
                        int[] values = (int[])(this.GetType().GetProperty(ItemCatalog.LadderTables.IntContentProperties[ProjectModel.AppSettings.Offset][idx]).GetValue(this, null));
                        int resIdx = Convert.ToInt32(operand[1]);

                        // An index past 15 or a null array throws and is caught, so the caller
                        // gets "" rather than an error.
                        return values[resIdx].ToString();
                    }
                    else if ((idx = Array.IndexOf(ItemCatalog.LadderTables.UShortContentKeys[ProjectModel.AppSettings.Offset], keys[0])) != -1)
                    {
                        ushort[] values = (ushort[])(this.GetType().GetProperty(ItemCatalog.LadderTables.UShortContentProperties[ProjectModel.AppSettings.Offset][idx]).GetValue(this, null));
                        int resIdx = Convert.ToInt32(keys[1]);

                        return values[resIdx].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
            }

            // Reached too when neither table holds the key.
            return "";
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SetContentValue(string key, string data, string value)
        {
            try
            {
                if (! string.IsNullOrEmpty(key) || ! string.IsNullOrEmpty(data))
                {
                    string[] keys = ItemCatalog.LadderTables.SplitKey(key);
                    string[] operand = ItemCatalog.LadderTables.ParseOperand(data);

                    int idx = -1;

                    if ((idx = Array.IndexOf(ItemCatalog.LadderTables.IntContentKeys[ProjectModel.AppSettings.Offset], operand[0])) != -1)
                    {
                        System.Reflection.PropertyInfo prop = this.GetType().GetProperty(ItemCatalog.LadderTables.IntContentProperties[ProjectModel.AppSettings.Offset][idx]);
                        int[] values = (int[])prop.GetValue(this, null);
                        int resIdx = Convert.ToInt32(operand[1]);

                        // Changes the array in place; the SetValue that follows hands back the
                        // same array reference.
                        values[resIdx] = Convert.ToInt32(value);
                        prop.SetValue(this, values, null);

                        return true;
                    }
                    else if ((idx = Array.IndexOf(ItemCatalog.LadderTables.UShortContentKeys[ProjectModel.AppSettings.Offset], keys[0])) != -1)
                    {
                        System.Reflection.PropertyInfo prop = this.GetType().GetProperty(ItemCatalog.LadderTables.UShortContentProperties[ProjectModel.AppSettings.Offset][idx]);
                        ushort[] values = (ushort[])prop.GetValue(this, null);
                        int resIdx = Convert.ToInt32(keys[1]);

                        // Convert.ToUInt16 throws OverflowException for values outside 0 to 65535,
                        // which makes the method return false without changing the entry.
                        values[resIdx] = Convert.ToUInt16(value);
                        prop.SetValue(this, values, null);

                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
            }

            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SetBits(string key, ushort data)
        {
            try
            {
                // GetBits gives 0 for unknown keys, so an unknown key with data 0 also comes back
                // true here.
                if (this.GetBits(key) != data)
                {
                    string[] names = ItemCatalog.LadderTables.SplitKey(key);

                    int idx = -1;

                    if ((idx = Array.IndexOf(ItemCatalog.LadderTables.BitFlagKeys[ProjectModel.AppSettings.Offset], names[0])) != -1)
                    {
                        // The boxed ushort goes to reflection, so the named property must be of
                        // type ushort or SetValue throws and the result is false.
                        this.GetType().GetProperty(ItemCatalog.LadderTables.BitFlagProperties[ProjectModel.AppSettings.Offset][idx]).SetValue(this, data, null);

                        return true;
                    }
                    else if ((idx = Array.IndexOf(ItemCatalog.LadderTables.BitValueKeys[ProjectModel.AppSettings.Offset], names[0])) != -1)
                    {
                        this.GetType().GetProperty(ItemCatalog.LadderTables.BitValueProperties[ProjectModel.AppSettings.Offset][idx]).SetValue(this, data, null);

                        return true;
                    }

                    return false;
                }

                return true;
            }
            catch { }
            return false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SetBit(string key, bool flag)
        {
            try
            {
                // Read before the change so the bit can be set within the current word and the
                // other bits kept.
                ushort word = GetBits(key);
                // When the bit already has the requested state nothing is written and true is
                // returned.
                if (this.GetBit(key) != flag)
                {
                    string[] names = ItemCatalog.LadderTables.SplitKey(key);

                    int idx = -1;

                    if ((idx = Array.IndexOf(ItemCatalog.LadderTables.BitFlagKeys[ProjectModel.AppSettings.Offset], names[0])) != -1)
                    {
                        // The bit position is the numeric second part of the key, the same one
                        // GetBit tests.
                        this.GetType().GetProperty(ItemCatalog.LadderTables.BitFlagProperties[ProjectModel.AppSettings.Offset][idx]).SetValue(this, UiHelpers.UiHelper.SetBit(word, Convert.ToInt32(names[1]), flag), null);

                        return true;
                    }
                    else if ((idx = Array.IndexOf(ItemCatalog.LadderTables.BitValueKeys[ProjectModel.AppSettings.Offset], names[0])) != -1)
                    {
                        System.Reflection.PropertyInfo prop = this.GetType().GetProperty(ItemCatalog.LadderTables.BitValueProperties[ProjectModel.AppSettings.Offset][idx]);
                        // For example, with key number 3 and flag true the word becomes 3, and
                        // GetBit then matches because 3 & 0xff is 3.
                        if (flag)
                            prop.SetValue(this, Convert.ToUInt16(names[1]), null);
                        else
                            prop.SetValue(this, (ushort)0xff, null);

                        return true;
                    }

                    return false;
                }

                return true;
            }
            catch { }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ushort GetBits(string key)
        {
            try
            {
                string[] names = ItemCatalog.LadderTables.SplitKey(key);
                int idx = -1;

                if ((idx = Array.IndexOf(ItemCatalog.LadderTables.BitFlagKeys[ProjectModel.AppSettings.Offset], names[0])) != -1)
                {
                    // Convert.ToUInt16 lets this read any numeric property type the table names,
                    // not only ushort.
                    return Convert.ToUInt16(this.GetType().GetProperty(ItemCatalog.LadderTables.BitFlagProperties[ProjectModel.AppSettings.Offset][idx]).GetValue(this, null));
                }
                else if ((idx = Array.IndexOf(ItemCatalog.LadderTables.BitValueKeys[ProjectModel.AppSettings.Offset], names[0])) != -1)
                {
                    return Convert.ToUInt16(this.GetType().GetProperty(ItemCatalog.LadderTables.BitValueProperties[ProjectModel.AppSettings.Offset][idx]).GetValue(this, null));
                }
            }
            catch { }
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetBit(string key)
        {
            string[] names = ItemCatalog.LadderTables.SplitKey(key);
            ushort word = this.GetBits(key);
            int bit = Convert.ToInt32(names[1]);

            if (Array.IndexOf(ItemCatalog.LadderTables.BitFlagKeys[ProjectModel.AppSettings.Offset], names[0]) != -1)
            {
                // For example, word 0x0005 with bit 2 gives (5 >> 2) & 1 = 1, so true; with bit 1
                // it gives 0, so false.
                return ((word >> bit) & 1) == 1;
            }
            else if (Array.IndexOf(ItemCatalog.LadderTables.BitValueKeys[ProjectModel.AppSettings.Offset], names[0]) != -1)
            {
                // Value keys count as set when the low byte equals the key's number, so the 0xff
                // stored by SetBit matches only a key numbered 255.
                return (word & 0xff) == Convert.ToInt32(names[1]);
            }

            return false;
        }

        //获取行执行状态
        //-1-> 不存在 0->未执行 1->执行 2->执行且当前执行
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetLineInfo(int line)
        {
            if (line > 0 && resLine != null)
            {
                try
                {
                    line--;
                    int regIdx = line / 16;
                    int bitIdx = line % 16;

                    return (resLine[regIdx] >> (bitIdx*2)) & 3;
                }
                catch { }
            }
            //默认为-1 不显示
            return -1;
        }
    }
}
