/*
 * Builds one shared in-memory set of config rows from CSV tables and serves them by row class and
 * id. GetInstance creates the instance on first use and runs LoadAll, which calls Load once per
 * row class. Load takes the parsed objects from ReadRows and files them under their id field in a
 * per-class dictionary. ReadRows maps header names to fields and converts each cell with
 * ParseValue, which recurses into arrays, lists and nested classes. Every public getter goes
 * through Get, which returns null for a class or id it does not hold.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

/* @file CSCGameDB.cs
** The config rows (CSC*Desc) loaded from the CSV tables shipped in the data folder beside the
** assemblies. A table's first line names the row fields; each later line is one row. A cell of an
** array field holds its items separated by '|' (';' between numbers); a class or CSPoint2D item
** holds its fields either as name=value pairs or in declaration order, separated by ';', and a
** point inside such a pair separates x and y with ':'. A table may feed several row
** classes (unit.csv: CSCUnitSDesc and CSCUnitCDesc); each takes the columns it has fields for.
*/
public class CSCGameDB
{
    private static CSCGameDB sInst;

    // Folder of the CSV tables, shipped beside the assemblies.
    private static readonly string sDataPath = Path.Combine(AppContext.BaseDirectory, "data");

    /// <summary>
    /// Outer key is the row class and inner key is the row's id; the values are the row objects,
    /// cast back to their class in Get.
    /// </summary>
    private Dictionary<Type, Dictionary<int, object>> mTables = new Dictionary<Type, Dictionary<int, object>>();
    private CSCTestConf mTestConf;
    private bool mLanguageInitFinish;

    public static CSCGameDB GetInstance()
    {
        if (sInst == null)
        {
            // sInst is assigned before LoadAll runs, so if a load throws, a later GetInstance
            // returns this partly filled instance.
            sInst = new CSCGameDB();
            sInst.LoadAll();
        }
        return sInst;
    }

    private void LoadAll()
    {
        // Each Load reads its file anew, so unit.csv is read twice here, once per row class; a
        // second Load for the same class would replace its table.
        Load<CSCUnitSDesc>("unit.csv");
        Load<CSCUnitCDesc>("unit.csv");
        Load<CSCUnitAttrDesc>("unit_attr.csv");
        Load<CSCUnitTipsDesc>("unit_attr.csv");
        Load<CSCUnitEffectCDesc>("unit_effect.csv");
        Load<CSCUnitSkinCDesc>("skin.csv");
        Load<CSCSkillSDesc>("skill.csv");
        Load<CSCSkillCDesc>("skill.csv");
        Load<CSCSkillCExtEfxDesc>("skillext.csv");
        Load<CSCSkillStageDesc>("skillstage.csv");
        Load<CSCSkillRandomDesc>("skill_random.csv");
        Load<CSCSkillMapDesc>("skill_map.csv");
        Load<CSCBuffSDesc>("buff.csv");
        Load<CSCBuffCDesc>("buff.csv");
        Load<CSCBuffMapDesc>("buff_map.csv");
        Load<CSCFixFunctionDesc>("fix_function.csv");
        Load<CSCAIBehaviorTreeDesc>("aibehaviortree.csv");
        Load<CSCCommnanderSkillSDesc>("buildingkill.csv");
        Load<CSCNeutralUnitDesc>("neutralunits.csv");
        Load<CSCSummonUnitSDesc>("summon_unit.csv");
        Load<CSCUIPrefabWordDesc>("ui_prefab_word.csv");
        // Becomes true only after every table above has loaded, before testconf.csv is read.
        mLanguageInitFinish = true;

        List<object> conf = ReadRows(typeof(CSCTestConf), "testconf.csv");
        // Only the first data row of testconf.csv is used; a missing or empty file gives a default
        // CSCTestConf instead.
        mTestConf = conf.Count > 0 ? (CSCTestConf)conf[0] : new CSCTestConf();
    }

    private void Load<T>(string fileName)
    {
        Dictionary<int, object> table = new Dictionary<int, object>();
        // T needs a public field named id holding an int. The lookup gives null when the field is
        // missing, and the unboxing cast below fails for any other type; either failure happens
        // once the file has rows.
        FieldInfo idField = typeof(T).GetField("id");
        foreach (object row in ReadRows(typeof(T), fileName))
        {
            // Duplicate ids are not rejected: a later line overwrites an earlier one, so two rows
            // with id 7 leave only the second.
            table[(int)idField.GetValue(row)] = row;
        }
        mTables[typeof(T)] = table;
    }

    private T Get<T>(int id) where T : class
    {
        Dictionary<int, object> table;
        object row;
        if (mTables.TryGetValue(typeof(T), out table) && table.TryGetValue(id, out row))
            return (T)row;
        return null;
    }

    private static List<object> ReadRows(Type rowType, string fileName)
    {
        List<object> rows = new List<object>();
        string path = Path.Combine(sDataPath, fileName);
        // A missing file yields an empty list, so its table loads empty and every lookup in it
        // returns null.
        if (!File.Exists(path))
            return rows;

        string[] lines = File.ReadAllLines(path);
        if (lines.Length == 0)
            return rows;
        // Cells are split on every comma with no quoting, so no cell can contain a comma.
        string[] header = lines[0].Split(',');
        FieldInfo[] fields = new FieldInfo[header.Length];
        for (int i = 0; i < header.Length; ++i)
            fields[i] = rowType.GetField(header[i].Trim());

        for (int l = 1; l < lines.Length; ++l)
        {
            if (lines[l].Trim().Length == 0)
                continue;
            string[] cells = lines[l].Split(',');
            object row = Activator.CreateInstance(rowType);
            // A line with fewer cells than header names leaves the remaining fields as the
            // constructor set them, and cells beyond the header are ignored.
            for (int i = 0; i < header.Length && i < cells.Length; ++i)
            {
                if (fields[i] != null)
                    fields[i].SetValue(row, ParseValue(fields[i].FieldType, cells[i].Trim()));
            }
            // Runs after every cell is set, so the buff's id is known whatever column order the
            // table uses.
            SetParents(row);
            rows.Add(row);
        }
        return rows;
    }

    // Effect rows name the buff and slot they belong to.
    private static void SetParents(object row)
    {
        CSCBuffSDesc buff = row as CSCBuffSDesc;
        if (buff == null || buff.effects == null)
            return;
        for (int i = 0; i < buff.effects.Length; ++i)
        {
            // Example: a buff with id 7 and three effects gives them parentBuffID 7 and parentIdx
            // 0, 1 and 2.
            buff.effects[i].parentBuffID = buff.id;
            buff.effects[i].parentIdx = i;
        }
    }

    private static object ParseValue(Type type, string text)
    {
        if (type.IsArray)
        {
            Type elemType = type.GetElementType();
            // Example: an int[] cell "1;2;3" splits on ';' into three items, while an array of a
            // class splits on '|' so that each item can hold its own ';' pairs.
            string sep = IsScalar(elemType) ? ";" : "|";
            string[] parts = text.Length == 0 ? new string[0] : text.Split(sep[0]);
            Array arr = Array.CreateInstance(elemType, parts.Length);
            for (int i = 0; i < parts.Length; ++i)
                arr.SetValue(ParseValue(elemType, parts[i].Trim()), i);
            return arr;
        }
        // A list cell is written as an array cell (skill_random.csv: skills).
        if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
        {
            IList list = (IList)Activator.CreateInstance(type);
            // The text is parsed as an array of the element type and then copied item by item into
            // the new list.
            foreach (object item in (Array)ParseValue(type.GetGenericArguments()[0].MakeArrayType(), text))
                list.Add(item);
            return list;
        }
        if (type == typeof(int))
            return text.Length == 0 ? 0 : (int)double.Parse(text, CultureInfo.InvariantCulture);
        if (type == typeof(double))
            return text.Length == 0 ? 0.0 : double.Parse(text, CultureInfo.InvariantCulture);
        if (type == typeof(float))
            return text.Length == 0 ? 0f : float.Parse(text, CultureInfo.InvariantCulture);
        if (type == typeof(string))
            return text;

        object obj = Activator.CreateInstance(type);
        FieldInfo[] fields = type.GetFields(BindingFlags.Public | BindingFlags.Instance);
        // A point inside a ';' list writes its coordinates with ':' (GRID_ORG_POS=0:20).
        char itemSep = text.IndexOf(';') >= 0 || text.IndexOf('=') >= 0 ? ';' : ':';
        string[] items = text.Length == 0 ? new string[0] : text.Split(itemSep);
        for (int i = 0; i < items.Length; ++i)
        {
            string item = items[i];
            int eq = item.IndexOf('=');
            // A named item picks its field by name, whatever its position. An unnamed item takes
            // the field at its index in the GetFields result, and names or indexes with no field
            // are skipped.
            FieldInfo field = eq >= 0 ? type.GetField(item.Substring(0, eq).Trim()) : (i < fields.Length ? fields[i] : null);
            if (field != null)
                field.SetValue(obj, ParseValue(field.FieldType, (eq >= 0 ? item.Substring(eq + 1) : item).Trim()));
        }
        return obj;
    }

    private static bool IsScalar(Type type)
    {
        return type.IsPrimitive || type == typeof(string);
    }

    public CSCUnitSDesc GetUnitSDesc(int id) { return Get<CSCUnitSDesc>(id); }
    public CSCUnitCDesc GetUnitCDesc(int id) { return Get<CSCUnitCDesc>(id); }
    public CSCUnitAttrDesc GetUnitAttrDesc(int id) { return Get<CSCUnitAttrDesc>(id); }
    public CSCUnitTipsDesc GetUnitTipsDesc(int id) { return Get<CSCUnitTipsDesc>(id); }
    public CSCUnitEffectCDesc GetUnitEffectCDesc(int id) { return Get<CSCUnitEffectCDesc>(id); }
    public CSCUnitSkinCDesc GetUnitSkinCDesc(int id) { return Get<CSCUnitSkinCDesc>(id); }
    public CSCSkillSDesc GetSkillSDesc(int id) { return Get<CSCSkillSDesc>(id); }
    public CSCSkillCDesc GetSkillCDesc(int id) { return Get<CSCSkillCDesc>(id); }
    public CSCSkillCExtEfxDesc GetSkillCExtEfxDesc(int id) { return Get<CSCSkillCExtEfxDesc>(id); }
    public CSCSkillStageDesc GetSkillStageDesc(int id) { return Get<CSCSkillStageDesc>(id); }
    public CSCSkillRandomDesc GetSkillRandomDesc(int id) { return Get<CSCSkillRandomDesc>(id); }
    public CSCSkillMapDesc GetSkillMapDesc(int id) { return Get<CSCSkillMapDesc>(id); }
    public CSCBuffSDesc GetBuffSDesc(int id) { return Get<CSCBuffSDesc>(id); }
    public CSCBuffCDesc GetBuffCDesc(int id) { return Get<CSCBuffCDesc>(id); }
    public CSCBuffMapDesc GetBuffMapDesc(int id) { return Get<CSCBuffMapDesc>(id); }
    public CSCFixFunctionDesc GetFixFunctionDesc(int id) { return Get<CSCFixFunctionDesc>(id); }
    public CSCAIBehaviorTreeDesc GetAIBehaviorTreeDesc(int id) { return Get<CSCAIBehaviorTreeDesc>(id); }
    public CSCCommnanderSkillSDesc GetCommanderSkillSDesc(int id) { return Get<CSCCommnanderSkillSDesc>(id); }
    public CSCNeutralUnitDesc GetNeutralUnitDesc(int id) { return Get<CSCNeutralUnitDesc>(id); }
    public CSCSummonUnitSDesc GetSummonUnitSDesc(int id) { return Get<CSCSummonUnitSDesc>(id); }
    public CSCUIPrefabWordDesc GetUIPrefabWordDesc(int id) { return Get<CSCUIPrefabWordDesc>(id); }

    /// <summary>
    /// Returns the first testconf.csv row or, when there is none, the default instance set by
    /// LoadAll.
    /// </summary>
    public CSCTestConf GetTestConf()
    {
        return mTestConf;
    }

    public bool IsLanguageDataInitFinish()
    {
        return mLanguageInitFinish;
    }
}
