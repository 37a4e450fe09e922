extern alias engine;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using engine::Torderel.Pws.Lug.Engine.Store;
using Torderel.Pws.Lug.Wrap;
using Torderel.Pws.Lug.Wrap.BW;
using Torderel.Pws.Lug.Wrap.MOFL;
using Xunit;

namespace Torderel.Pws.Lug.Tests.Engine
{
    [Collection("Engine session")]
    public class MetadataCoverageTests
    {
        /// <summary>Engine kinds a transfer-object property of that CLR type can take (plugin.md §4.4).</summary>
        private static readonly Dictionary<string, Kind[]> fits = new Dictionary<string, Kind[]>
        {
            ["string"] = new[] { Kind.String, Kind.Enumeration, Kind.SvNummer, Kind.ObjectId, Kind.Month },
            ["int?"] = new[] { Kind.Long }, ["short?"] = new[] { Kind.Short }, ["double?"] = new[] { Kind.Decimal },
            ["bool"] = new[] { Kind.Wahrheit, Kind.Schalter }, ["Date"] = new[] { Kind.Date }, ["Date?"] = new[] { Kind.Date },
        };

        /// <summary>Fields whose value 007's extensions convert (CalendarRecordExtension, SocialInsuranceExtension).</summary>
        private static readonly Dictionary<int, Kind> converted = new Dictionary<int, Kind> { [13220] = Kind.Month, [14342] = Kind.Month, [5928] = Kind.Wahrheit };

        [Fact]
        public void EveryFieldIdOf006And007IsInTheMetadataWithAFittingKindAndItsKeySegments()
        {
            string root = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "Lug.sln")))
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            var failures = new List<string>();
            using (new WrapperLifetimeManager())
            {
                StimMetaGroup tree = StimMetaGroup.CreateAllStimMeta(CDlGeneralMetaSupplement.eConnectAll);
                StimMetaAttribute Find(int id, string where)
                {
                    StimMetaAttribute a = tree.FindAttributeByFieldId(id);
                    if (a == null || a.GetOwnerGroup().GetMetaPersAgg(a.AttriplexRoot) == null)
                        failures.Add($"{where}: field {id} missing or without its aggregate");
                    return a;
                }
                void Keys(int id, int refDate, string where)
                {
                    StimMetaAttribute a = Find(id, where);
                    int[] keys = a?.GetOwnerGroup().GetMetaPersAgg(a.AttriplexRoot).GetSelectkeySegmentArray().Select(k => k.FieldId).ToArray();
                    if (keys != null && (!keys.Contains(id) || keys.Length > 2 || keys.Any(k => k != id && k != refDate)))
                        failures.Add($"{where}: key segments {string.Join(",", keys)} for {id}/{refDate}");
                }

                foreach (string file in Directory.GetFiles(Path.Combine(root, "006_TorderelPwsLugConnectPlugInContr", "src", "Business"), "*.cs"))
                {
                    var pending = new List<(string Kind, int[] Ids)>();
                    foreach (string line in File.ReadLines(file))
                    {
                        Match attribute = Regex.Match(line, @"\[Lug(FieldInfo|HistPersAgg|SubPersAgg)\((.*)\)\]");
                        Match member = Regex.Match(line, @"public (?:sealed )?(?:class (\w+)|([\w?]+) (\w+) \{)");
                        if (attribute.Success)
                            pending.Add((attribute.Groups[1].Value, attribute.Groups[2].Value.Split(',').Select(a => a.Trim()).Where(a => Regex.IsMatch(a, "^-?[0-9]|^0x"))
                                .Select(a => a.StartsWith("0x") ? Convert.ToInt32(a, 16) : int.Parse(a)).ToArray()));
                        if (!member.Success || pending.Count == 0)
                            continue;
                        string where = Path.GetFileName(file) + " " + member.Groups[1].Value + member.Groups[3].Value;
                        int[] fieldInfo = pending.FirstOrDefault(p => p.Kind == "FieldInfo").Ids;
                        if (member.Groups[1].Success)
                        {
                            int[] hist = pending.FirstOrDefault(p => p.Kind == "HistPersAgg").Ids;
                            Keys(fieldInfo[0], hist?[0] ?? -1, where);
                            foreach (int id in fieldInfo.Skip(1))
                                Find(id, where);
                            foreach ((string _, int[] sub) in pending.Where(p => p.Kind == "SubPersAgg"))
                                Keys(sub[0], sub[1], where);
                        }
                        else
                            foreach (int id in fieldInfo)
                            {
                                StimMetaAttribute a = Find(id, where);
                                Kind kind = DataValue.KindOf(a?.AttributeClassId ?? 0);
                                if (a != null && !(converted.TryGetValue(id, out Kind c) ? c == kind : fits[member.Groups[2].Value].Contains(kind)))
                                    failures.Add($"{where}: field {id} of kind {kind}");
                                if (a != null && (kind == Kind.Enumeration) != (a.EnumShortFieldId != -1))
                                    failures.Add($"{where}: field {id} enum flag does not match kind {kind}");
                            }
                        pending.Clear();
                    }
                }

                foreach (string file in Directory.GetFiles(Path.Combine(root, "007_TorderelPwsLugConnectPlugInBusin", "src", "GenericExtensions"), "*.cs"))
                    foreach (Match m in Regex.Matches(File.ReadAllText(file), @"(?:FindAttributeByFieldId|ValueDictionary\.(?:Add|TryGetValue|RemoveElement))\(([0-9]+)|propertyFieldId == ([0-9]+)|case ([0-9]+):"))
                        Find(int.Parse(m.Groups[1].Value + m.Groups[2].Value + m.Groups[3].Value), Path.GetFileName(file));
            }
            Assert.Empty(failures);
        }
    }
}
