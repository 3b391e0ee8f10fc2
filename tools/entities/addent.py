#!/usr/bin/env python3
# usage: addent.py Type [Type...]  -> appends minimal spec entries (key + audit) for the types
import os
GEN = os.path.dirname(os.path.abspath(__file__))
ROOT = os.path.abspath(os.path.join(GEN, '..', '..'))
import json, sys, re
D = json.load(open(os.path.join(GEN, 'ents.json'))); ENTS = D['ents']
spec = open(os.path.join(GEN, 'spec.txt')).read() if __import__('os').path.exists(os.path.join(GEN, 'spec.txt')) else ''
have = set(re.findall(r'^(\w+)', spec, re.M))
out = []
for t in sys.argv[1:]:
    if t in have: continue
    e = ENTS.get(t)
    if e: props = [p for p, c in e['props']]
    else:
        tb = [v for v in D['tables'].values() if 'cols' in v and v['from'] == [t + 'Set'] and not v['oftype']]
        if not tb: print('NO VIEW', t); continue
        props = [p for c, p in tb[0]['cols']]
    # derived type? its set is shared: find root by props prefix
    out.append(t + (' audit' if 'UsrCreacion' in props else ''))
    out.append('  %s long' % props[0])
    if 'UsrCreacion' in props:
        out += ['  UsrCreacion long', '  FechaCreacion DateTime', '  UsrModificacion long?', '  FechaModificacion DateTime?']
open(os.path.join(GEN, 'spec.txt'), 'a').write('\n'.join(out) + ('\n' if out else ''))
print('added', len(out))
