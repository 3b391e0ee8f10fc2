#!/usr/bin/env python3
# Generates the self-tracking entity classes and the EF model (csdl/ssdl/msl) from spec.txt and the pre-generated views (ents.json, made by extract.py).
import os
GEN = os.path.dirname(os.path.abspath(__file__))
ROOT = os.path.abspath(os.path.join(GEN, '..', '..'))
import json, re, sys, os
from xml.sax.saxutils import escape as xml_escape
D = json.load(open(os.path.join(GEN, 'ents.json')))
ENTS, TABLES = D['ents'], D['tables']
OUT = os.path.join(ROOT, 'MileLio.Entities/Entities')
SKIP_CS = {'Unidad', 'ConfiguracionContableEmpresa', 'VWFacturas'}  # classes already written by hand in the first commit

class E:
    def __init__(s, name):
        s.name, s.base, s.audit, s.tostring, s.props, s.refs, s.colls, s.ones, s.noident, s.extra = name, None, False, None, [], [], [], [], False, []
        s.abstract = False
        s.implements = []
        s.settableid = False
        s.key2 = False
        s.indeps = []
spec = {}
cur = None
for line in open(os.path.join(GEN, 'spec.txt')):
    line = line.split('#', 1)[0].rstrip()
    if not line.strip(): continue
    if not line.startswith(' '):
        parts = line.split()
        cur = E(parts[0]); spec[cur.name] = cur
        for p in parts[1:]:
            if p.startswith(':'): cur.base = p[1:]
            elif p == 'audit': cur.audit = True
            elif p == 'noident': cur.noident = True
            elif p == 'abstract': cur.abstract = True
            elif p == 'settableid': cur.settableid = True
            elif p == 'key2': cur.key2 = True
            elif p.startswith('tostring='): cur.tostring = p[9:]
            elif p.startswith('implements='): cur.implements = p[11:].split(',')
        continue
    if line.strip().startswith('!'):
        cur.extra.append(line.strip()[1:].rstrip()); continue
    t = line.split()
    if t[1].startswith('='):  # enum wrapper: Name =EnumType tProp
        cur.extra += ['', '        public %s %s' % (t[1][1:], t[0]), '        {', '            get { return (%s)%s; }' % (t[1][1:].rstrip('?'), t[2]) if not t[1].endswith('?') else '            get { return (%s)%s; }' % (t[1][1:], t[2]),
                      '            set { %s = (%s)value; }' % (t[2], 'int?' if t[1].endswith('?') else 'int'), '        }']
        continue
    if t[1] == '>':   # ref: Name > Type FK [Inverse] [cascade]   (Inverse may be a collection or, with '1:', a reference; cascade: the store deletes the row with its principal)
        casc = t[-1] == 'cascade'
        if casc: t = t[:-1]
        cur.refs.append({'name': t[0], 'type': t[2], 'fk': t[3], 'inv': t[4] if len(t) > 4 else None, 'cascade': casc})
    elif t[1] == '**': # many-to-many: Name ** Type JoinTable OwnerColumn TargetColumn [cascade]   (cascade: the store deletes the owner's links with it)
        cur.colls.append({'name': t[0], 'type': t[2], 'inv': None, 'join': t[3], 'cols': (t[4], t[5]), 'cascade': t[-1] == 'cascade'})
    elif t[1] == '*': # collection: Name * Type InverseRef
        cur.colls.append({'name': t[0], 'type': t[2], 'inv': t[3]})
    elif t[1] == '>>': # independent association: Name >> Type StoreColumn [InverseOne]
        cur.indeps.append({'name': t[0], 'type': t[2], 'col': t[3], 'inv': t[4] if len(t) > 4 else None})
    elif t[1] == '-': # principal side of 1:0..1: Name - Type InverseRef
        cur.ones.append({'name': t[0], 'type': t[2], 'inv': t[3]})
    else:
        cur.props.append({'name': t[0], 'type': t[1], 'col': t[2][1:] if len(t) > 2 and t[2].startswith('@') else None})

for _e in spec.values():
    for _r in _e.refs:
        if _r['fk'] != '-':
            _x, _found = _e, False
            while _x:
                if any(p['name'] == _r['fk'] for p in _x.props): _found = True
                _x = spec[_x.base] if _x.base else None
            if not _found:
                _e.props.append({'name': _r['fk'], 'type': 'long?'}); print('auto fk', _e.name, _r['fk'])

# An entity set read through a view of other tables: queryviews/<EntitySet>.esql holds its Entity SQL over the
# store tables (MileLioModelStoreContainer.<table>), written into the mapping as its QueryView; it has no table.
QDIR = os.path.join(GEN, 'queryviews')
QV = dict((f[:-5], open(os.path.join(QDIR, f)).read().strip()) for f in sorted(os.listdir(QDIR)) if f.endswith('.esql')) if os.path.isdir(QDIR) else {}

def root(e):
    while e.base: e = spec[e.base]
    return e
def keyprop(e): return root(e).props[0]['name']
def keyprops(e): return [p['name'] for p in root(e).props[:2 if root(e).key2 else 1]]
def allprops(e):
    return (allprops(spec[e.base]) if e.base else []) + e.props
def prop_type(e, name):
    for p in allprops(e):
        if p['name'] == name: return p['type']
    raise Exception('no prop %s in %s' % (name, e.name))
def field(n): return '_' + n[0].lower() + n[1:]
def derived(e): return [x for x in spec.values() if x.base == e.name]

def cs_prop(e, p):
    n, t, f = p['name'], p['type'], field(p['name'])
    out = ['        private %s %s;' % (t, f), '        [DataMember]', '        public %s %s' % (t, n), '        {', '            get { return %s; }' % f, '            set', '            {', '                if (%s != value)' % f, '                {']
    if not e.base and n in keyprops(e):
        out += ['                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)',
                '                        throw new InvalidOperationException("The property \'%s\' is part of the object\'s key and cannot be changed.");' % n]
    else:
        out += ['                    ChangeTracker.RecordOriginalValue("%s", %s);' % (n, f)]
        for r in e.refs:
            if r['fk'] == n:
                tk = keyprop(spec[r['type']])
                out += ['                    if (!IsDeserializing && %s != null && %s.%s != value) %s = null;' % (r['name'], r['name'], tk, r['name'])]
    out += ['                    %s = value;' % f, '                    OnPropertyChanged("%s");' % n, '                }', '            }', '        }', '']
    return out

def cs_ref(e, r):
    n, t, f = r['name'], r['type'], field(r['name'])
    return ['        private %s %s;' % (t, f), '        [DataMember]', '        public %s %s' % (t, n), '        {', '            get { return %s; }' % f, '            set', '            {',
            '                if (!ReferenceEquals(%s, value))' % f, '                {', '                    var previousValue = %s;' % f, '                    %s = value;' % f,
            '                    Fixup%s(previousValue);' % n, '                    OnNavigationPropertyChanged("%s");' % n, '                }', '            }', '        }', '']

def cs_coll(e, c):
    n, t, f = c['name'], c['type'], field(c['name'])
    return ['        private TrackableCollection<%s> %s;' % (t, f), '        [DataMember]', '        public TrackableCollection<%s> %s' % (t, n), '        {', '            get', '            {',
            '                if (%s == null)' % f, '                {', '                    %s = new TrackableCollection<%s>();' % (f, t), '                    %s.CollectionChanged += Fixup%s;' % (f, n), '                }',
            '                return %s;' % f, '            }', '            set', '            {', '                if (!ReferenceEquals(%s, value))' % f, '                {',
            '                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)',
            '                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");',
            '                    if (%s != null) %s.CollectionChanged -= Fixup%s;' % (f, f, n), '                    %s = value;' % f,
            '                    if (%s != null) %s.CollectionChanged += Fixup%s;' % (f, f, n),
            '                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("%s");' % n, '                }', '            }', '        }', '']

def inverse_kind(r):
    if not r['inv']: return None
    t = spec[r['type']]
    while t:
        if any(c['name'] == r['inv'] for c in t.colls): return 'coll'
        if any(o['name'] == r['inv'] for o in t.ones): return 'one'
        t = spec[t.base] if t.base else None
    raise Exception('inverse %s of %s.%s not found' % (r['inv'], r['type'], r['name']))

def fix_ref(e, r):
    n, t, fk = r['name'], r['type'], r['fk']
    nullable = prop_type(e, fk).endswith('?') if fk != '-' else True
    out = ['        private void Fixup%s(%s previousValue)' % (n, t), '        {', '            if (IsDeserializing) return;']
    k = inverse_kind(r)
    if k == 'coll':
        out += ['            if (previousValue != null && previousValue.%s.Contains(this)) previousValue.%s.Remove(this);' % (r['inv'], r['inv'])]
    elif k == 'one':
        out += ['            if (previousValue != null && ReferenceEquals(previousValue.%s, this)) previousValue.%s = null;' % (r['inv'], r['inv'])]
    out += ['            if (%s != null)' % n, '            {']
    if k == 'coll': out += ['                if (!%s.%s.Contains(this)) %s.%s.Add(this);' % (n, r['inv'], n, r['inv'])]
    elif k == 'one': out += ['                %s.%s = this;' % (n, r['inv'])]
    if fk != '-': out += ['                %s = %s.%s;' % (fk, n, keyprop(spec[t]))]
    out += ['            }']
    if fk != '-' and nullable: out += ['            else', '            {', '                %s = null;' % fk, '            }']
    out += ['            if (ChangeTracker.ChangeTrackingEnabled)', '            {',
            '                if (ChangeTracker.OriginalValues.ContainsKey("%s") && ChangeTracker.OriginalValues["%s"] == %s)' % (n, n, n),
            '                    ChangeTracker.OriginalValues.Remove("%s");' % n, '                else', '                    ChangeTracker.RecordOriginalValue("%s", previousValue);' % n,
            '                if (%s != null && !%s.ChangeTracker.ChangeTrackingEnabled) %s.StartTracking();' % (n, n, n), '            }', '        }', '']
    return out

def fix_one(e, o):
    n, t = o['name'], o['type']
    return ['        private void Fixup%s(%s previousValue)' % (n, t), '        {', '            if (IsDeserializing) return;',
            '            if (previousValue != null && ReferenceEquals(previousValue.%s, this)) previousValue.%s = null;' % (o['inv'], o['inv']),
            '            if (%s != null) %s.%s = this;' % (n, n, o['inv']),
            '            if (ChangeTracker.ChangeTrackingEnabled)', '            {',
            '                if (ChangeTracker.OriginalValues.ContainsKey("%s") && ChangeTracker.OriginalValues["%s"] == %s)' % (n, n, n),
            '                    ChangeTracker.OriginalValues.Remove("%s");' % n, '                else', '                    ChangeTracker.RecordOriginalValue("%s", previousValue);' % n,
            '                if (%s != null && !%s.ChangeTracker.ChangeTrackingEnabled) %s.StartTracking();' % (n, n, n), '            }', '        }', '']

def fix_coll(e, c):
    n, t, inv = c['name'], c['type'], c['inv']
    if inv is None:
        return ['        private void Fixup%s(object sender, NotifyCollectionChangedEventArgs e)' % n, '        {', '            if (IsDeserializing || !ChangeTracker.ChangeTrackingEnabled) return;',
                '            if (e.NewItems != null)', '                foreach (%s item in e.NewItems)' % t, '                {',
                '                    if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();',
                '                    ChangeTracker.RecordAdditionToCollectionProperties("%s", item);' % n, '                }',
                '            if (e.OldItems != null)', '                foreach (%s item in e.OldItems)' % t,
                '                    ChangeTracker.RecordRemovalFromCollectionProperties("%s", item);' % n, '        }', '']
    return ['        private void Fixup%s(object sender, NotifyCollectionChangedEventArgs e)' % n, '        {', '            if (IsDeserializing) return;',
            '            if (e.NewItems != null)', '                foreach (%s item in e.NewItems)' % t, '                {', '                    item.%s = this;' % inv,
            '                    if (ChangeTracker.ChangeTrackingEnabled)', '                    {', '                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();',
            '                        ChangeTracker.RecordAdditionToCollectionProperties("%s", item);' % n, '                    }', '                }',
            '            if (e.OldItems != null)', '                foreach (%s item in e.OldItems)' % t, '                {',
            '                    if (ReferenceEquals(item.%s, this)) item.%s = null;' % (inv, inv),
            '                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("%s", item);' % n, '                }', '        }', '']

def gen_cs(e):
    isroot = e.base is None
    ifaces = ['ISTEntity', 'IObjectWithChangeTracker', 'INotifyPropertyChanged'] + (['ISTAuditableEntity'] if e.audit else [])
    head = ['using System;', 'using System.Collections.Generic;', 'using System.Collections.Specialized;', 'using System.ComponentModel;', 'using System.Runtime.Serialization;',
            'using MileLio.Commons.Interfaces;', 'using MileLio.Commons.Utils;', '', 'namespace MileLio.Entities', '{', '    [DataContract(IsReference = true)]']
    for d in derived(e): head.append('    [KnownType(typeof(%s))]' % d.name)
    head.append('    public %spartial class %s : %s' % ('abstract ' if e.abstract else '', e.name, e.base if e.base else ', '.join(ifaces)))
    if e.base and e.audit and not root(e).audit: head[-1] += ', ISTAuditableEntity'
    if e.implements: head[-1] += ', ' + ', '.join(e.implements)
    o = head + ['    {']
    if isroot:
        k = keyprop(e)
        o += ['        #region Primitive Properties', '',
              ('        public long ID { get { return %s; } set { %s = value; } }' % (k, k)) if e.settableid else '        public long ID { get { return %s; } }' % field(k), '        public static string StaticIDPropertyName { get { return "%s"; } }' % k,
              '        public string IDPropertyName { get { return "%s"; } }' % k, '        public static bool StaticHasOnePropertyID { get { return true; } }',
              '        public bool HasOnePropertyID { get { return %s; } }' % ('false' if e.key2 else 'true'), '']
    else:
        o += ['        #region Primitive Properties', '']
    for p in e.props: o += cs_prop(e, p)
    o += ['        #endregion', '        #region Navigation Properties', '']
    for r in e.refs + [dict(x, fk='-') for x in e.indeps]: o += cs_ref(e, r)
    for c in e.ones: o += cs_ref(e, c)
    for c in e.colls: o += cs_coll(e, c)
    o += ['        #endregion', '        #region ChangeTracking', '']
    if isroot:
        o += ['        protected virtual void OnPropertyChanged(String propertyName)', '        {',
              '            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)', '                ChangeTracker.State = ObjectState.Modified;',
              '            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));', '        }', '',
              '        protected virtual void OnNavigationPropertyChanged(String propertyName)', '        {',
              '            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));', '        }', '',
              '        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }',
              '        private event PropertyChangedEventHandler _propertyChanged;', '        private ObjectChangeTracker _changeTracker;', '',
              '        [DataMember]', '        public ObjectChangeTracker ChangeTracker', '        {', '            get', '            {', '                if (_changeTracker == null)', '                {',
              '                    _changeTracker = new ObjectChangeTracker();', '                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;', '                }',
              '                return _changeTracker;', '            }', '            set', '            {',
              '                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;', '                _changeTracker = value;',
              '                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;', '            }', '        }', '',
              '        protected bool IsDeserializing { get; private set; }', '',
              '        [OnDeserializing]', '        public void OnDeserializingMethod(StreamingContext context)', '        {', '            IsDeserializing = true;', '        }', '',
              '        [OnDeserialized]', '        public void OnDeserializedMethod(StreamingContext context)', '        {', '            IsDeserializing = false;',
              '            ChangeTracker.ChangeTrackingEnabled = true;', '        }', '',
              '        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)', '        {',
              '            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();', '        }', '']
    o += ['        protected %s void ClearNavigationProperties()' % ('virtual' if isroot else 'override'), '        {']
    if not isroot: o += ['            base.ClearNavigationProperties();']
    o += ['            %s = null;' % r['name'] for r in e.refs + e.indeps + e.ones] + ['            %s.Clear();' % c['name'] for c in e.colls] + ['        }', '']
    o += ['        #endregion', '        #region Association Fixup', '']
    for r in e.refs + [dict(x, fk='-') for x in e.indeps]: o += fix_ref(e, r)
    for c in e.ones: o += fix_one(e, c)
    for c in e.colls: o += fix_coll(e, c)
    o += ['        #endregion']
    if isroot:
        o += ['', '        public virtual void Validate()', '        {', '        }', '',
              '        public virtual List<UniqueConstraint> GetUniqueKeyProperties()', '        {', '            return null;', '        }', '',
              '        public override bool Equals(object o)', '        {', '            return this.IsEntityEqual(o);', '        }', '',
              '        public override int GetHashCode()', '        {', '            return ID > 0 ? (int)ID : base.GetHashCode();', '        }']
    if e.extra:
        o += [x if x.startswith('        ') or x == '' else '        ' + x for x in e.extra]
    if e.tostring:
        o += ['', '        public override string ToString()', '        {', '            return %s;' % e.tostring, '        }']
    o += ['    }', '}', '']
    return '\n'.join(o)

# ---------------- model -----------------
EDM = {'long': 'Int64', 'int': 'Int32', 'short': 'Int16', 'byte': 'Byte', 'string': 'String', 'bool': 'Boolean', 'DateTime': 'DateTime',
       'decimal': 'Decimal', 'double': 'Double', 'float': 'Single', 'byte[]': 'Binary', 'Guid': 'Guid'}
STORE = {'Int64': 'int64', 'Int32': 'int32', 'Int16': 'int16', 'Byte': 'byte', 'String': 'string', 'Boolean': 'boolean', 'DateTime': 'datetime',
         'Decimal': 'decimal', 'Double': 'double', 'Single': 'single', 'Binary': 'binary', 'Guid': 'guid'}
def edm(t):
    nul = t.endswith('?') or t in ('string', 'byte[]')
    return EDM[t.rstrip('?')], nul
def facets(et): return ' Precision="18" Scale="4"' if et == 'Decimal' else ''

def table_of(e):
    """(table name, {prop: column}) for the props declared on e."""
    r = root(e); setname = ENTS.get(r.name, {}).get('set') or (r.name + 'Set')
    cands = [(tn, t) for tn, t in TABLES.items() if 'cols' in t and setname in t['from'] and ((e.base and e.name in t['oftype']) or (not e.base and not t['oftype']))]
    want = set(p['name'] for p in e.props)
    best = max(cands, key=lambda c: (len(want & set(p for col, p in c[1]['cols'])), -len(c[1]['oftype'])), default=None)
    if best is None: raise Exception('no table for ' + e.name)
    cols = dict((p, c) for c, p in best[1]['cols'])
    for p in e.props:
        if p.get('col'): cols[p['name']] = p['col']
    miss = [p for p in want if p not in cols]
    if miss: raise Exception('%s: props not in table %s: %s' % (e.name, best[0], miss))
    return best[0], cols

def assoc_name(e, r): return '%s_%s' % (e.name, r['name'])

def gen_model():
    csdl, ssdl, msl = [], [], []
    cont, scont, mcont = [], [], []
    assocs = []   # (name, principalType, principalRole, principalMult, depType, depRole, depMult, fk, pk, depNav, prinNav)
    for e in spec.values():
        for r in e.refs:
            k = inverse_kind(r)
            if r['fk'] == '-':   # dependent shares its key with the principal (1:0..1)
                assocs.append((assoc_name(e, r), r['type'], e, '1', keyprop(e), r))
            else:
                nul = prop_type(e, r['fk']).endswith('?')
                assocs.append((assoc_name(e, r), r['type'], e, '0..1' if nul else '1', r['fk'], r))
    navs_mn = {}
    for e in spec.values():
        for c in e.colls:
            if c.get('join'): navs_mn.setdefault(e.name, []).append((c['name'], '%s_%s' % (e.name, c['name'])))
    navs = {}  # type -> list of (navname, assoc, from, to)
    for e in spec.values():
        for x in e.indeps:
            an = assoc_name(e, x)
            navs.setdefault(e.name, []).append((x['name'], an, 'Dependent', 'Principal'))
            if x['inv']: navs.setdefault(x['type'], []).append((x['inv'], an, 'Principal', 'Dependent'))
    for (an, pt, d, pm, fk, r) in assocs:
        navs.setdefault(d.name, []).append((r['name'], an, 'Dependent', 'Principal'))
        if r['inv']: navs.setdefault(pt, []).append((r['inv'], an, 'Principal', 'Dependent'))
    for e in spec.values():
        line = '    <EntityType Name="%s"%s%s>' % (e.name, ' BaseType="MileLioModel.%s"' % e.base if e.base else '', ' Abstract="true"' if e.abstract else '')
        csdl.append(line)
        if not e.base: csdl.append('      <Key>%s</Key>' % ''.join('<PropertyRef Name="%s" />' % k for k in keyprops(e)))
        for p in e.props:
            et, nul = edm(p['type'])
            ident = ' annotation:StoreGeneratedPattern="Identity"' if (not e.base and p['name'] == keyprop(e) and not e.noident and not e.key2) else ''
            csdl.append('      <Property Name="%s" Type="%s" Nullable="%s"%s%s />' % (p['name'], et, 'true' if nul else 'false', facets(et), ident))
        for (nn, an, fr, to) in navs.get(e.name, []):
            csdl.append('      <NavigationProperty Name="%s" Relationship="MileLioModel.%s" FromRole="%s" ToRole="%s" />' % (nn, an, fr, to))
        for (nn, an) in navs_mn.get(e.name, []):
            csdl.append('      <NavigationProperty Name="%s" Relationship="MileLioModel.%s" FromRole="%s" ToRole="%s" />' % (nn, an, e.name, nn))
        csdl.append('    </EntityType>')
        if not e.base and setname(e) in QV: continue
        # store
        tn, cols = table_of(e)
        ssdl.append('    <EntityType Name="%s">' % tn)
        k = keyprop(e)
        if e.key2: ssdl.append('      <Key>%s</Key>' % ''.join('<PropertyRef Name="%s" />' % cols[x] for x in keyprops(e)))
        else: ssdl.append('      <Key><PropertyRef Name="%s" /></Key>' % (cols[k] if not e.base else cols.get(k) or table_of(root(e))[1][k]))
        if e.base:
            et, nul = edm(prop_type(e, k))
            ssdl.append('      <Property Name="%s" Type="%s" Nullable="false" />' % (cols.get(k) or table_of(root(e))[1][k], STORE[et]))
        for p in e.props:
            et, nul = edm(p['type'])
            ident = ' StoreGeneratedPattern="Identity"' if (not e.base and p['name'] == k and not e.noident and not e.key2) else ''
            ssdl.append('      <Property Name="%s" Type="%s" Nullable="%s"%s%s />' % (cols[p['name']], STORE[et], 'true' if nul else 'false', facets(et), ident))
        for x in e.indeps:
            ssdl.append('      <Property Name="%s" Type="int64" Nullable="true" />' % x['col'])
        ssdl.append('    </EntityType>')
        scont.append('    <EntitySet Name="%s" EntityType="Self.%s" store:Type="Tables" Schema="dbo" />' % (tn, tn))
    ONDEL = '><OnDelete Action="Cascade" /></End>'
    for (an, pt, d, pm, fk, r) in assocs:
        csdl += ['    <Association Name="%s">' % an,
                 '      <End Role="Principal" Type="MileLioModel.%s" Multiplicity="%s"%s' % (pt, pm, ONDEL if r.get('cascade') else ' />'),
                 '      <End Role="Dependent" Type="MileLioModel.%s" Multiplicity="%s" />' % (d.name, '0..1' if (r['fk'] == '-' or inverse_kind(r) == 'one') else '*'),
                 '      <ReferentialConstraint><Principal Role="Principal"><PropertyRef Name="%s" /></Principal><Dependent Role="Dependent"><PropertyRef Name="%s" /></Dependent></ReferentialConstraint>' % (keyprop(spec[pt]), fk),
                 '    </Association>']
        ptab, pcols = table_of(spec[pt]) if not spec[pt].base else table_of(spec[pt])
        dtab, dcols = table_of(d)
        fkcol = dcols.get(fk) or table_of(root(d))[1][fk]
        pk = keyprop(spec[pt]); pkcol = pcols.get(pk) or table_of(root(spec[pt]))[1][pk]
        if fk not in dcols: dtab = table_of(root(d))[0] if d.base and fk not in dcols else dtab
        ssdl += ['    <Association Name="%s">' % an,
                 '      <End Role="Principal" Type="Self.%s" Multiplicity="%s"%s' % (ptab, pm, ONDEL if r.get('cascade') else ' />'),
                 '      <End Role="Dependent" Type="Self.%s" Multiplicity="%s" />' % (dtab, '0..1' if (r['fk'] == '-' or inverse_kind(r) == 'one') else '*'),
                 '      <ReferentialConstraint><Principal Role="Principal"><PropertyRef Name="%s" /></Principal><Dependent Role="Dependent"><PropertyRef Name="%s" /></Dependent></ReferentialConstraint>' % (pkcol, fkcol),
                 '    </Association>']
        cont.append('    <AssociationSet Name="%s" Association="MileLioModel.%s"><End Role="Principal" EntitySet="%s" /><End Role="Dependent" EntitySet="%s" /></AssociationSet>'
                    % (an, an, setname(root(spec[pt])), setname(root(d))))
        scont.append('    <AssociationSet Name="%s" Association="Self.%s"><End Role="Principal" EntitySet="%s" /><End Role="Dependent" EntitySet="%s" /></AssociationSet>' % (an, an, ptab, dtab))
    for e in spec.values():
        for x in e.indeps:
            an = assoc_name(e, x); pt = spec[x['type']]
            csdl += ['    <Association Name="%s">' % an, '      <End Role="Principal" Type="MileLioModel.%s" Multiplicity="0..1" />' % pt.name,
                     '      <End Role="Dependent" Type="MileLioModel.%s" Multiplicity="%s" />' % (e.name, '0..1' if x['inv'] else '*'), '    </Association>']
            cont.append('    <AssociationSet Name="%s" Association="MileLioModel.%s"><End Role="Principal" EntitySet="%s" /><End Role="Dependent" EntitySet="%s" /></AssociationSet>'
                        % (an, an, setname(root(pt)), setname(root(e))))
            dtab, dcols = table_of(e); ptab, pcols = table_of(pt)
            pk = keyprop(pt); pkcol = pcols.get(pk) or table_of(root(pt))[1][pk]
            ssdl += ['    <Association Name="%s">' % an, '      <End Role="Principal" Type="Self.%s" Multiplicity="0..1" />' % ptab,
                     '      <End Role="Dependent" Type="Self.%s" Multiplicity="*" />' % dtab,
                     '      <ReferentialConstraint><Principal Role="Principal"><PropertyRef Name="%s" /></Principal><Dependent Role="Dependent"><PropertyRef Name="%s" /></Dependent></ReferentialConstraint>' % (pkcol, x['col']),
                     '    </Association>']
            scont.append('    <AssociationSet Name="%s" Association="Self.%s"><End Role="Principal" EntitySet="%s" /><End Role="Dependent" EntitySet="%s" /></AssociationSet>' % (an, an, ptab, dtab))
            dk = keyprop(e)
            mcont += ['    <AssociationSetMapping Name="%s" TypeName="MileLioModel.%s" StoreEntitySet="%s">' % (an, an, dtab),
                      '      <EndProperty Name="Principal"><ScalarProperty Name="%s" ColumnName="%s" /></EndProperty>' % (pk, x['col']),
                      '      <EndProperty Name="Dependent"><ScalarProperty Name="%s" ColumnName="%s" /></EndProperty>' % (dk, dcols[dk]),
                      '      <Condition ColumnName="%s" IsNull="false" />' % x['col'],
                      '    </AssociationSetMapping>']
        for c in e.colls:
            if not c.get('join'): continue
            an = '%s_%s' % (e.name, c['name'])
            csdl += ['    <Association Name="%s">' % an, '      <End Role="%s" Type="MileLioModel.%s" Multiplicity="*" />' % (e.name, e.name),
                     '      <End Role="%s" Type="MileLioModel.%s" Multiplicity="*" />' % (c['name'], c['type']), '    </Association>']
            cont.append('    <AssociationSet Name="%s" Association="MileLioModel.%s"><End Role="%s" EntitySet="%s" /><End Role="%s" EntitySet="%s" /></AssociationSet>'
                        % (an, an, e.name, setname(root(e)), c['name'], setname(root(spec[c['type']]))))
            jt = c['join']; oc, tc = c['cols']
            ssdl += ['    <EntityType Name="%s">' % jt, '      <Key><PropertyRef Name="%s" /><PropertyRef Name="%s" /></Key>' % (oc, tc),
                     '      <Property Name="%s" Type="int64" Nullable="false" />' % oc, '      <Property Name="%s" Type="int64" Nullable="false" />' % tc, '    </EntityType>']
            scont.append('    <EntitySet Name="%s" EntityType="Self.%s" store:Type="Tables" Schema="dbo" />' % (jt, jt))
            for (col, tt) in ((oc, e), (tc, spec[c['type']])):
                san = '%s_%s' % (jt, col)
                ptab, pcols = table_of(root(tt))
                ssdl += ['    <Association Name="%s">' % san, '      <End Role="Principal" Type="Self.%s" Multiplicity="1"%s' % (ptab, ONDEL if c.get('cascade') and col == oc else ' />'),
                         '      <End Role="Dependent" Type="Self.%s" Multiplicity="*" />' % jt,
                         '      <ReferentialConstraint><Principal Role="Principal"><PropertyRef Name="%s" /></Principal><Dependent Role="Dependent"><PropertyRef Name="%s" /></Dependent></ReferentialConstraint>' % (pcols[keyprop(tt)], col),
                         '    </Association>']
                scont.append('    <AssociationSet Name="%s" Association="Self.%s"><End Role="Principal" EntitySet="%s" /><End Role="Dependent" EntitySet="%s" /></AssociationSet>' % (san, san, ptab, jt))
            mcont += ['    <AssociationSetMapping Name="%s" TypeName="MileLioModel.%s" StoreEntitySet="%s">' % (an, an, jt),
                      '      <EndProperty Name="%s"><ScalarProperty Name="%s" ColumnName="%s" /></EndProperty>' % (e.name, keyprop(e), oc),
                      '      <EndProperty Name="%s"><ScalarProperty Name="%s" ColumnName="%s" /></EndProperty>' % (c['name'], keyprop(spec[c['type']]), tc),
                      '    </AssociationSetMapping>']
    for e in spec.values():
        if e.base: continue
        cont.append('    <EntitySet Name="%s" EntityType="MileLioModel.%s" />' % (setname(e), e.name))
        if setname(e) in QV:
            mcont += ['    <EntitySetMapping Name="%s">' % setname(e), '      <QueryView>', xml_escape(QV[setname(e)]), '      </QueryView>', '    </EntitySetMapping>']
            continue
        mcont.append('    <EntitySetMapping Name="%s">' % setname(e))
        for x in [e] + alldesc(e):
            tn, cols = table_of(x)
            k = keyprop(x)
            mcont.append('      <EntityTypeMapping TypeName="IsTypeOf(MileLioModel.%s)">' % x.name)
            mcont.append('        <MappingFragment StoreEntitySet="%s">' % tn)
            if x.base: mcont.append('          <ScalarProperty Name="%s" ColumnName="%s" />' % (k, cols.get(k) or table_of(root(x))[1][k]))
            for p in x.props: mcont.append('          <ScalarProperty Name="%s" ColumnName="%s" />' % (p['name'], cols[p['name']]))
            mcont.append('        </MappingFragment>')
            mcont.append('      </EntityTypeMapping>')
        mcont.append('    </EntitySetMapping>')
    C = ['<?xml version="1.0" encoding="utf-8"?>', '<Schema Namespace="MileLioModel" Alias="Self" xmlns:annotation="http://schemas.microsoft.com/ado/2009/02/edm/annotation" xmlns="http://schemas.microsoft.com/ado/2009/11/edm">',
         '  <EntityContainer Name="MileLioEntities" annotation:LazyLoadingEnabled="true">'] + cont + ['  </EntityContainer>'] + csdl + ['</Schema>', '']
    S = ['<?xml version="1.0" encoding="utf-8"?>', '<Schema Namespace="MileLioModel.Store" Alias="Self" Provider="Effort.Provider" ProviderManifestToken="1" xmlns:store="http://schemas.microsoft.com/ado/2007/12/edm/EntityStoreSchemaGenerator" xmlns="http://schemas.microsoft.com/ado/2009/11/edm/ssdl">',
         '  <EntityContainer Name="MileLioModelStoreContainer">'] + scont + ['  </EntityContainer>'] + ssdl + ['</Schema>', '']
    M = ['<?xml version="1.0" encoding="utf-8"?>', '<Mapping Space="C-S" xmlns="http://schemas.microsoft.com/ado/2009/11/mapping/cs">',
         '  <EntityContainerMapping StorageEntityContainer="MileLioModelStoreContainer" CdmEntityContainer="MileLioEntities">'] + mcont + ['  </EntityContainerMapping>', '</Mapping>', '']
    return '\n'.join(C), '\n'.join(S), '\n'.join(M)

def setname(e): return ENTS.get(e.name, {}).get('set') or (e.name + 'Set')
def alldesc(e):
    r = []
    for d in derived(e): r += [d] + alldesc(d)
    return r

if __name__ == '__main__':
    for e in spec.values():
        if e.name in SKIP_CS: continue
        # Lote.cs of the first commit holds SKUEmpresaSelectionData: the entity goes beside it.
        open(os.path.join(OUT, e.name + ('.Entity' if e.name in ('Lote',) else '') + '.cs'), 'w').write(gen_cs(e))
    if '--model' in sys.argv:
        c, s, m = gen_model()
        open(os.path.join(OUT, 'MileLioModel.csdl'), 'w').write(c)
        open(os.path.join(OUT, 'MileLioModel.ssdl'), 'w').write(s)
        open(os.path.join(OUT, 'MileLioModel.msl'), 'w').write(m)
    print('ok', len(spec))
