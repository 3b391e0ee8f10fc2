#!/usr/bin/env python3
# Reads compile errors (file given), adds missing entity members to spec.txt when the views know them.
import os
GEN = os.path.dirname(os.path.abspath(__file__))
ROOT = os.path.abspath(os.path.join(GEN, '..', '..'))
import json, re, sys, glob
D = json.load(open(os.path.join(GEN, 'ents.json'))); ENTS, TABLES = D['ents'], D['tables']
code = ""
for f in (f for d in ('MileLio.Common.BL', 'RuleFunctions', 'MileLio.Entities', 'MileLio.ParserReglas', 'MileLio.Branch.BL',
                      'MileLio.AsientosCommon', 'MileLio.CommisionsEngine', 'MileLio.Server.BL')
          for f in glob.glob(os.path.join(ROOT, d, '**/*.cs'), recursive=True)):
    if 'Edm_EntityMappingGeneratedViews' in f: continue
    code += open(f, encoding='utf-8-sig', errors='ignore').read()
lines = open(os.path.join(GEN, 'spec.txt')).read().split('\n')
ents = {}; order = []
cur = None
for i, l in enumerate(lines):
    if l and not l.startswith(' '):
        cur = l.split()[0]; ents[cur] = {'line': i, 'base': next((p[1:] for p in l.split()[1:] if p.startswith(':')), None)}
def members(t):
    out = set()
    i = ents[t]['line'] + 1
    while i < len(lines) and lines[i].startswith(' '):
        out.add(lines[i].split()[0]); i += 1
    return out
def viewprops(t):
    e = ENTS.get(t)
    if e: return [p for p, c in e['props']]
    for v in TABLES.values():
        if 'cols' in v and v['from'] == [t + 'Set']: return [p for c, p in v['cols']]
    return []
def allmembers(t):
    m = set()
    while t:
        m |= members(t); t = ents[t]['base']
    return m
def guess(m):
    nul = re.search(r'\.' + m + r'\s*(\?\?|\.Value\b|\.HasValue\b|== null|!= null)', code) or re.search(r'\((long|int|decimal|DateTime|double|bool)\?\)\s*\w+\.' + m + r'\b', code)
    if m.startswith('ID'): t = 'long'
    elif m.startswith('Fecha') or m in ('UltimaReimpresion', 'Vigencia', 'VigenciaDesde', 'VigenciaHasta'): t = 'DateTime'
    elif re.match(r'(Es|Tiene|Habilitad|Borrado|Suspendid|Admite|Permite|Usa|Requiere|Mostrar|Incluir|Activ|Extornad|Importado|TagOn|ALiquidar|Renumerando|Creado|Pago|Cerrad|Anulad)', m): t = 'bool'
    elif re.match(r'(Monto|Precio|Importe|Total|Descuento|Tasa|Costo|Recargo|Redondeo|Cotizacion|ValorCotizacion|Saldo|Ptaje|Porcentaje|Limite|Impuesto|Tope|Factor|Comision|Credito)', m): t = 'decimal'
    elif re.match(r'(Cantidad|Stock)', m): t = 'double'
    elif m.startswith('t') and m[1:2].isupper(): t = 'int'
    elif re.match(r'(Numero|Nivel|Orden|Cuotas|Cant|Prioridad)', m) and not re.match(r'Numero(Registro|Documento)', m): t = 'long'
    else: t = 'string'
    if nul and t != 'string': t += '?'
    return t
errs = open(sys.argv[1]).read()
want = {}
for t, m in re.findall(r"'([A-Za-z_0-9]+)' does not contain a definition for '([A-Za-z_0-9]+)'", errs):
    if t in ents: want.setdefault(t, set()).add(m)
report = []
for t, ms in want.items():
    vp = viewprops(t)
    # a derived type may own the prop or the base; find owner by view of tables
    for m in sorted(ms):
        if m in allmembers(t): continue
        if m in vp:
            owner = t
            # put it on the highest ancestor whose view has it
            b = ents[t]['base']
            while b:
                if m in viewprops(b): owner = b
                b = ents[b]['base']
            if m in members(owner): continue
            ln = '  %s %s' % (m, guess(m))
            j = ents[owner]['line'] + 1
            while j < len(lines) and lines[j].startswith(' '): j += 1
            lines.insert(j, ln)
            for k in ents:
                if ents[k]['line'] >= j: ents[k]['line'] += 1
            report.append('+ %s.%s' % (owner, ln.strip()))
        else:
            report.append('? %s.%s' % (t, m))
open(os.path.join(GEN, 'spec.txt'), 'w').write('\n'.join(lines))
print('\n'.join(sorted(report)))
