#!/usr/bin/env python3
# Removes using directives of namespaces that nothing provides (lines flagged CS0246/CS0234 by the build).
import os
GEN = os.path.dirname(os.path.abspath(__file__))
ROOT = os.path.abspath(os.path.join(GEN, '..', '..'))
import re, sys, collections
keep = tuple(sys.argv[2:])
todo = collections.defaultdict(set)
for l in open(sys.argv[1]):
    m = re.match(r'^(/\S+\.cs)\((\d+),\d+\): error CS02(46|34)', l)
    if m: todo[m.group(1)].add(int(m.group(2)))
n = 0
for f, lines in todo.items():
    src = open(f, encoding='utf-8-sig').read().split('\n')
    for ln in sorted(lines, reverse=True):
        t = src[ln - 1].strip()
        mm = re.match(r'^using\s+([A-Za-z_.]+)\s*;', t)
        if mm and not mm.group(1).startswith(keep):
            del src[ln - 1]; n += 1
    open(f, 'w', encoding='utf-8-sig' if open(f,'rb').read(3) == b'\xef\xbb\xbf' else 'utf-8').write('\n'.join(src))
print('removed', n)
