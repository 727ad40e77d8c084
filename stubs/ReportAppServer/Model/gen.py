#!/usr/bin/env python3
# Writes the stand-in report model (stubs/ReportAppServer/Model/*.g.cs) from model.spec.
# The model stands in for the report application server's type library: plain managed data
# objects (ISCR* interfaces, their coclass interfaces and the *Class implementations callers new).
# Spec lines:
#   @ns Name                              namespace AlraLios.ReportAppServer.Name
#   enum CrXEnum a b=5 c                  enum; values count on from the last one given
#   obj X [: Base] | Prop:Type ...        ISCRX, X : ISCRX, XClass : BaseClass, X; Prop:Type! makes a new one
#   coll Xs of ItemType | Prop:Type ...   a collection of ItemType
#   iface IName [: Base] | Prop:Type ...  an interface only (get/set properties)
# Members a caller uses but the generator can't express are written by hand in partial classes.
import re, sys, os
here = os.path.dirname(os.path.abspath(__file__))
out = {}
ns = None
colls = set()
objs = {}
lines = open(os.path.join(here, 'model.spec')).read().split('\n')
for raw in lines:
    l = raw.split('#')[0].strip()
    if not l:
        continue
    if l.startswith('@ns '):
        ns = l[4:].strip(); out.setdefault(ns, []); continue
    head, _, props = l.partition('|')
    w = head.split()
    if w[0] == 'coll':
        colls.add(w[1])
    if w[0] in ('obj', 'coll'):
        objs[w[1]] = ns

def prop(p):
    name, _, t = p.partition(':')
    new = t.endswith('!')
    t = t.rstrip('!')
    if t == '':
        t = 'string'
    return name, t, new

def emit(ns, s):
    out[ns].append(s)

ns = None
for raw in lines:
    l = raw.split('#')[0].strip()
    if not l:
        continue
    if l.startswith('@ns '):
        ns = l[4:].strip(); continue
    head, _, props = l.partition('|')
    w = head.split()
    ps = [prop(p) for p in props.split()]
    kind, name = w[0], w[1]
    if kind == 'enum':
        vals, n = [], 0
        for v in w[2:]:
            if '=' in v:
                v, n = v.split('='); n = int(n, 0)
            vals.append('%s = %d' % (v, n)); n += 1
        emit(ns, '    public enum %s { %s }' % (name, ', '.join(vals)))
        continue
    if kind == 'iface':
        base = (' : ' + w[3]) if len(w) > 3 else ''
        body = ' '.join('%s %s { get; set; }' % (t, n) for n, t, _ in ps)
        emit(ns, '    public partial interface %s%s { %s }' % (name, base, body))
        continue
    base = w[3] if len(w) > 3 and w[2] == ':' else None
    item = w[3] if kind == 'coll' else None
    if kind == 'coll':
        base = None
    iname = 'ISCR' + name
    ibase = ' : ISCR' + base if base else (' : IEnumerable' if kind == 'coll' else '')
    nw = 'new ' if base else ''
    members = ['%s%s Clone(bool DeepClone);' % (nw, name), 'void CopyTo(%s Target, bool DeepCopy);' % name]
    if not base:
        members.append('string ClassName { get; }')
    if kind == 'coll':
        members += ['%s this[int Index] { get; set; }' % item, 'int Count { get; }', 'void Add(%s Item);' % item,
                    'void Remove(int Index);', ('void Insert(int Index, ref object Item);' if item == 'object' else 'void Insert(int Index, %s Item);' % item), 'void RemoveAll();',
                    'void EnsureCapacity(int MaxCapacity);'] + ([] if item == 'object' else ['int FindIndexOf(%s Item);' % item])
    members += ['%s %s { get; set; }' % (t, n) for n, t, _ in ps]
    emit(ns, '    public partial interface %s%s { %s }' % (iname, ibase, ' '.join(members)))
    emit(ns, '    public partial interface %s : %s { }' % (name, iname))
    cbase = (base + 'Class') if base else ('ModelCollection<%s>' % item if kind == 'coll' else 'ModelObject')
    cm = ['%s %s.Clone(bool DeepClone) => (%s)CloneModel(DeepClone);' % (name, iname, name),
          'void %s.CopyTo(%s Target, bool DeepCopy) => CopyModel(Target, DeepCopy);' % (iname, name)]
    for n, t, new in ps:
        init = ''
        if new or t in colls or (t.startswith('ISCR') and t[4:] in colls):
            tt = t[4:] if t.startswith('ISCR') else t
            init = ' = new %sClass();' % tt
        cm.append('public %s %s { get; set; }%s' % (t, n, init))
    emit(ns, '    public partial class %sClass : %s, %s\n    {\n        %s\n    }' % (name, cbase, name, '\n        '.join(cm)))

for ns, body in out.items():
    usings = ''.join('using AlraLios.ReportAppServer.%s;\n' % n for n in out if n != ns)
    with open(os.path.join(here, ns + '.g.cs'), 'w') as f:
        f.write('// Stand-in for the report application server\'s type library (%s): the plain managed data model\n'
                '// of the stand-in engine in stubs/ReportAppServer. Written by gen.py from model.spec; only the\n'
                '// members that the parts use.\n' % ns)
        f.write('using System;\nusing System.Collections;\n' + usings)
        f.write('namespace AlraLios.ReportAppServer.%s\n{\n%s\n}\n' % (ns, '\n'.join(body)))
