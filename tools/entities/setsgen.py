#!/usr/bin/env python3
# Writes MileLioEntities.Sets.cs: missing backing fields + set properties (XSet/EmptyXSet) in the context's style.
import os
GEN = os.path.dirname(os.path.abspath(__file__))
ROOT = os.path.abspath(os.path.join(GEN, '..', '..'))
import json, re, sys
D = json.load(open(os.path.join(GEN, 'ents.json'))); ENTS = D['ents']
OUT = os.path.join(ROOT, 'MileLio.Entities/Entities/MileLioEntities.Sets.cs')
fields = open(os.path.join(GEN, 'fields.txt')).read().strip().split('\n')
sets = [l.split() for l in open(os.path.join(GEN, 'sets.txt')).read().strip().split('\n') if l.strip()]  # Type [SetName] [nofilter] [all / emptyall: also the unfiltered _XSet and _EmptyXSet / only _EmptyXSet] [include=...]
import os as _os
_given = ''.join(open(_os.path.join(ROOT, 'MileLio.Entities/Entities', f), encoding='utf-8-sig').read() for f in ('MileLioEntities.cs', 'MileLioEntities.Context.cs'))
def _exists(prop): return re.search(r'public ObjectQuery<\w+> ' + prop + r'\b', _given) is not None
# Only the set properties that the code reads by name (GenericCommonMgr falls back from EmptyXSet to XSet)
_code = ''.join(open(_os.path.join(d, f), encoding='utf-8-sig', errors='ignore').read() for d, ds, fs in _os.walk(ROOT) if not re.search(r'/(bin|obj|\.git)(/|$)', d)
                for f in fs if f.endswith('.cs') and f != 'MileLioEntities.Sets.cs')
def _read(prop): return re.search(r'\b' + prop + r'\b', _code) is not None
o = ['using System.Data.Entity.Core.Objects;', '', 'namespace MileLio.Entities', '{', '    public partial class MileLioEntities', '    {'] + fields + ['']
for s in sets:
    t = s[0]; setname = s[1] if len(s) > 1 and s[1] not in ('-', 'all', 'nofilter') and not s[1].startswith('include=') else t + 'Set'
    e = ENTS.get(t); borrado = e and any(p == 'Borrado' for p, c in e['props']) and 'nofilter' not in s
    base = setname[:-3] if setname.endswith('Set') else setname
    variants = [(('Empty' + base + 'Set') if setname.endswith('Set') else None, '_empty_' + base[0].lower() + base[1:] + 'Set', True), (setname, '_' + base[0].lower() + base[1:] + ('Set' if setname.endswith('Set') else ''), True)]
    if 'all' in s: variants += [('_' + base + 'Set', '_All_' + base[0].lower() + base[1:] + 'Set', False)]
    if 'all' in s or 'emptyall' in s: variants += [('_Empty' + base + 'Set', '_EmptyAll_' + base[0].lower() + base[1:] + 'Set', False)]
    for prop, field, filtered in variants:
        if prop is None or _exists(prop) or not _read(prop): continue
        o += ['        private ObjectQuery<%s> %s;' % (t, field), '', '        #region ' + prop, '        public ObjectQuery<%s> %s' % (t, prop), '        {', '            get', '            {',
              '                if ((%s == null))' % field, '                {', '                    %s = base.CreateObjectSet<%s>("%s");' % (field, t, setname)]
        inc = next((x[8:].split(',') for x in s if x.startswith('include=')), [])
        if inc and not prop.startswith('Empty'): o[-1] = o[-1][:-1] + ''.join('.Include("%s")' % i for i in inc) + ';'
        if borrado and filtered: o.append('                        %s = %s.Where("it.Borrado = false");' % (field, field))
        o += ['                }', '                return %s;' % field, '            }', '        }', '        #endregion', '']
o += ['    }', '}', '']
open(OUT, 'w').write('\n'.join(o))
print('ok')
