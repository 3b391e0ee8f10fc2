import os
GEN = os.path.dirname(os.path.abspath(__file__))
ROOT = os.path.abspath(os.path.join(GEN, '..', '..'))
import re, glob, json
src = ""
for f in sorted(glob.glob(os.path.join(ROOT, 'Edm_EntityMappingGeneratedViews/*.cs'))):
    src += open(f, encoding='utf-8-sig').read() + "\n"
meths = re.split(r'\n\s*(?:private|public|internal)[^\n]*GetView(\d+)\(\)', src)
LIT = r'@"((?:[^"]|"")*)"|"((?:[^"\\]|\\.)*)"'
def lit(a, b): return a.replace('""', '"') if a else b.replace('\\r', '\r').replace('\\n', '\n').replace('\\"', '"')
views = {}
for i in range(1, len(meths), 2):
    body = re.sub(r'//[^\n]*', '', meths[i+1])
    m = re.search(r'KeyValuePair<string,\s*string>\(\s*(?:' + LIT + ')', body)
    key = lit(m.group(1), m.group(2)) if m else None
    text = "".join(lit(a, b) for a, b in re.findall(LIT, body))
    if key is None or not key.startswith('MileLio'):
        km = re.search(r'(MileLio(?:Entities|ModelStoreContainer)\.[A-Za-z_0-9]+)', text); key = km.group(1)
    views[key] = text
ents = {}; assocs = {}
for key, t in views.items():
    if not key.startswith('MileLioEntities.'): continue
    setname = key.split('.')[1]
    tables = re.findall(r'FROM MileLioModelStoreContainer\.([A-Za-z_0-9]+) AS', t)
    alias = dict((a, c) for c, a in re.findall(r'T\d*\.(\[[^\]]+\]|[A-Za-z_0-9]+) AS (\[[^\]]+\]|[A-Za-z_0-9]+)', t))
    for typ, args in re.findall(r'\[MileLioModel\.([A-Za-z_0-9]+)\]\(((?:[^()]|\((?:[^()]|\([^()]*\))*\))*)\)', t):
        if 'CreateRef' in args or 'CREATEREF' in args:
            assocs[typ] = {'set': setname, 'args': args, 'tables': tables}; continue
        props = []
        for a in [x.strip() for x in args.split(',')]:
            a2 = re.sub(r'^T\d+\.', '', a).strip('[]')
            col = alias.get('[' + a2 + ']', alias.get(a2, '?')).strip('[]')
            pn = (a2.split('.')[-1] if '.' in a2 else re.sub(r'^[A-Za-z0-9]+[._]', '', a2)).strip('[]')
            props.append((pn, col))
        ents[typ] = {'set': setname, 'tables': tables, 'props': props}
json.dump({'ents': ents, 'assocs': assocs}, open(os.path.join(GEN, 'ents.json'), 'w'), indent=1)
print(len(views), len(ents), len(assocs))
tables = {}
for key, t in views.items():
    if not key.startswith('MileLioModelStoreContainer.'): continue
    tname = key.split('.')[1]
    m = re.search(r'\[MileLioModel\.Store\.' + tname + r'\]\(([^)]*)\)', t)
    if not m: tables[tname] = {'raw': t[:300]}; continue
    cols = [re.sub(r'^T\d+\.', '', x.strip()).strip('[]') for x in m.group(1).split(',')]
    alias = dict((a.strip('[]'), c) for c, a in re.findall(r'(?:T\d*|TREAT\(T AS \[MileLioModel\.[A-Za-z_0-9]+\]\))\.((?:\[[^\]]+\]|[A-Za-z_0-9]+)(?:\.[A-Za-z_0-9]+)*) AS (\[[^\]]+\]|[A-Za-z_0-9]+)', t))
    src = re.findall(r'FROM \w+Entities\.([A-Za-z_0-9]+) AS', t)
    oftype = re.findall(r'IS OF \((?:ONLY )?\[MileLioModel\.([A-Za-z_0-9]+)\]\)', t)
    tables[tname] = {'cols': [(c.split('.', 1)[1] if '.' in c else (c[len(tname)+1:] if c.startswith(tname + '_') else c), alias.get(c, '?').strip('[]')) for c in cols], 'from': src, 'oftype': oftype}
json.dump({'ents': ents, 'tables': tables}, open(os.path.join(GEN, 'ents.json'), 'w'), indent=1)
print(len(tables))
