#!/usr/bin/env python3
# Writes MileLioEntities.Sets.cs: missing backing fields + set properties (XSet/EmptyXSet) in the context's style.
import os
GEN = os.path.dirname(os.path.abspath(__file__))
ROOT = os.path.abspath(os.path.join(GEN, '..', '..'))
import json, re, sys
D = json.load(open(os.path.join(GEN, 'ents.json'))); ENTS = D['ents']
OUT = os.path.join(ROOT, '003_EdmEntityMappingGeneratedViews/src/MileLio/Entities/MileLioEntities.Sets.cs')
fields = open(os.path.join(GEN, 'fields.txt')).read().strip().split('\n')
sets = [l.split() for l in open(os.path.join(GEN, 'sets.txt')).read().strip().split('\n') if l.strip()]  # Type [SetName] [nofilter]
o = ['using System.Data.Entity.Core.Objects;', '', 'namespace MileLio.Entities', '{', '    public partial class MileLioEntities', '    {'] + fields + ['']
for s in sets:
    t = s[0]; setname = s[1] if len(s) > 1 and s[1] != '-' else t + 'Set'
    e = ENTS.get(t); borrado = e and any(p == 'Borrado' for p, c in e['props']) and 'nofilter' not in s
    base = setname[:-3] if setname.endswith('Set') else setname
    for prop, field in ((('Empty' + base + 'Set') if setname.endswith('Set') else None, '_empty_' + base[0].lower() + base[1:] + 'Set'), (setname, '_' + base[0].lower() + base[1:] + ('Set' if setname.endswith('Set') else ''))):
        if prop is None: continue
        o += ['        private ObjectQuery<%s> %s;' % (t, field), '', '        #region ' + prop, '        public ObjectQuery<%s> %s' % (t, prop), '        {', '            get', '            {',
              '                if ((%s == null))' % field, '                {', '                    %s = base.CreateObjectSet<%s>("%s");' % (field, t, setname)]
        inc = next((x[8:].split(',') for x in s if x.startswith('include=')), [])
        if inc and not prop.startswith('Empty'): o[-1] = o[-1][:-1] + ''.join('.Include("%s")' % i for i in inc) + ';'
        if borrado: o.append('                        %s = %s.Where("it.Borrado = false");' % (field, field))
        o += ['                }', '                return %s;' % field, '            }', '        }', '        #endregion', '']
o += ['    }', '}', '']
open(OUT, 'w').write('\n'.join(o))
print('ok')
